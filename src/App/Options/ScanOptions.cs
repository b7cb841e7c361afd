/*
 * Holds a scan enable flag and a retry count; the constructor starts them at false and zero, and
 * the setters accept any value.
 */
namespace App.Options
{
	/// <summary>
	/// 扫描漫游的项目
	/// </summary>
	internal class ScanOptions
	{
		private bool enabled;
		private int retryCount;
		public bool IsEnabled()
		{
			return enabled;
		}
		public void SetEnabled(bool enabled)
		{
			this.enabled = enabled;
		}
		public int GetRetryCount()
		{
			return retryCount;
		}
		public void SetRetryCount(int retryCount)
		{
			this.retryCount = retryCount;
		}
		/// <summary>
		/// 以默认值构建
		/// </summary>
		public ScanOptions()
		{
			SetEnabled(false);
			SetRetryCount(0);
		}
	}
}
