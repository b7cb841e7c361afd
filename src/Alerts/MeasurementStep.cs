/*
 * Describes one measurement step, tying together a context, a value range, a session and a result.
 * It also provides the factory that picks the concrete configuration class for a device model.
 */
using App.Options;
using System.Windows.Forms;

namespace Alerts
{
	internal abstract class MeasurementStep
	{
		public abstract MeasurementContext GetContext();

		public abstract ValueRange GetRule();

		public abstract DeviceSession GetSession();

		public abstract void SetSession(DeviceSession session);

		internal abstract ChannelFields GetResult();

		/// <summary>
		/// Returns null when model or ranges is null, or when the model is none of the four
		/// registry entries compared here. Both Dm entries get a feature set and version info; the
		/// other two get nulls for both.
		/// </summary>
		internal static MeasurementStep Create(DeviceModel model, VoltageRange[] ranges, byte[] data, bool flag)
		{
			if (model != null && ranges != null)
			{
				MeasurementStep result;
				if (model == ModelRegistry.Pd880)
				{
					result = new Configuration.DeviceConfiguration(model, ranges, data, flag, null, null);
				}
				else if (model == ModelRegistry.Dm9800)
				{
					result = new Configuration.DeviceConfiguration(model, ranges, data, flag, new Configuration.DeviceConfiguration.ExtendedFeatureSet(), new Configuration.DeviceConfiguration.VersionInfo());
				}
				else if (model == ModelRegistry.Dm9600)
				{
					result = new Configuration.DeviceConfiguration(model, ranges, data, flag, new Configuration.DeviceConfiguration.ModelFeatureSet(), new Configuration.DeviceConfiguration.VersionInfo());
				}
				else if (model == ModelRegistry.Pd880uv)
				{
					result = new Configuration.RadioDefaults(model, ranges, data, flag, null, null);
				}
				else
				{
					result = null;
				}
				return result;
			}
			return null;
		}

		/// <summary>
		/// By default no confirmation is needed, and Confirm answers Cancel without showing
		/// anything. A subclass returning true here has to override Confirm to get any other
		/// answer.
		/// </summary>
		public virtual bool RequiresConfirmation
		{
			get
			{
				return false;
			}
		}

		public virtual DialogResult Confirm(IWin32Window owner)
		{
			return DialogResult.Cancel;
		}
	}
}
