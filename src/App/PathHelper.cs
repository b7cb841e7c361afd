/*
 * Builds and caches folder paths under the user's Documents folder and the common application data
 * folder, adding the application's company and product names when they are set. Each getter
 * rebuilds its path only while the cached string is blank, but checks the folder on every call and
 * recreates it if missing. Debug paths are built on the documents root. The remaining members
 * return fixed extension and dialog filter strings.
 */
namespace App
{
	using System;
	using System.Windows.Forms;

	internal class PathHelper
	{
		private static string documentsRoot;

		private static string logRoot;

		private static string debugRoot;

		/// <summary>
		/// Returns Documents\Company\ with a trailing backslash, or Documents\ when no company name
		/// is set, so callers append file names directly.
		/// </summary>
		public static string GetDocumentsRoot()
		{
			if (string.IsNullOrWhiteSpace(PathHelper.documentsRoot))
			{
				PathHelper.documentsRoot = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\";
				if (!string.IsNullOrWhiteSpace(Application.CompanyName))
				{
					PathHelper.documentsRoot = PathHelper.documentsRoot + Application.CompanyName + "\\";
				}
			}
			if (!System.IO.Directory.Exists(PathHelper.documentsRoot))
			{
				System.IO.Directory.CreateDirectory(PathHelper.documentsRoot);
			}
			return PathHelper.documentsRoot;
		}

		/// <summary>
		/// Builds the common application data folder followed by Company\Product\log\, leaving out
		/// either name when it is blank.
		/// </summary>
		public static string GetLogRoot()
		{
			if (string.IsNullOrWhiteSpace(PathHelper.logRoot))
			{
				PathHelper.logRoot = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\";
				if (!string.IsNullOrWhiteSpace(Application.CompanyName))
				{
					PathHelper.logRoot = PathHelper.logRoot + Application.CompanyName + "\\";
				}
				if (!string.IsNullOrWhiteSpace(Application.ProductName))
				{
					PathHelper.logRoot = PathHelper.logRoot + Application.ProductName + "\\";
				}
				PathHelper.logRoot += "log\\";
			}
			if (!System.IO.Directory.Exists(PathHelper.logRoot))
			{
				System.IO.Directory.CreateDirectory(PathHelper.logRoot);
			}
			return PathHelper.logRoot;
		}

		/// <summary>
		/// The debug folder is the documents root followed by Debug; no separator is needed because
		/// that root ends in a backslash. Example: trace, 3 and 7 give the documents root followed
		/// by Debug\trace-3-7, with no extension. The cached folder is shared with
		/// GetTimedDebugFilePath.
		/// </summary>
		public static string GetDebugFilePath(string name, int first, int second)
		{
			if (string.IsNullOrWhiteSpace(PathHelper.debugRoot))
			{
				PathHelper.debugRoot = PathHelper.GetDocumentsRoot();
				PathHelper.debugRoot += "Debug";
			}
			if (!System.IO.Directory.Exists(PathHelper.debugRoot))
			{
				System.IO.Directory.CreateDirectory(PathHelper.debugRoot);
			}
			return string.Format("{0}\\{1}-{2}-{3}", new object[]
			{
				PathHelper.debugRoot,
				name,
				first,
				second
			});
		}

		/// <summary>
		/// Uses the same folder as GetDebugFilePath and joins four numbers with hyphens; for
		/// example 1, 2, 3 and 4 give name-1-2-3-4.
		/// </summary>
		public static string GetTimedDebugFilePath(string name, int first, int second, int third, int fourth)
		{
			if (string.IsNullOrWhiteSpace(PathHelper.debugRoot))
			{
				PathHelper.debugRoot = PathHelper.GetDocumentsRoot();
				PathHelper.debugRoot += "Debug";
			}
			if (!System.IO.Directory.Exists(PathHelper.debugRoot))
			{
				System.IO.Directory.CreateDirectory(PathHelper.debugRoot);
			}
			return string.Format("{0}\\{1}-{2}-{3}-{4}-{5}", new object[]
			{
				PathHelper.debugRoot,
				name,
				first,
				second,
				third,
				fourth
			});
		}

		public static string GetDataExtension()
		{
			return ".dat";
		}

		/// <summary>
		/// Each filter string pairs a description with a pattern, separated by a bar, and further
		/// pairs follow after another bar.
		/// </summary>
		public static string GetDataFileFilter()
		{
			return "DATA Files(*.dat)|*.dat";
		}

		public static string GetCompatibleFileFilter()
		{
			return "CompatibleFilter Files(*.bx)|*.bx";
		}

		public static string GetRifFileFilter()
		{
			return "RIF Files(*.rif)|*.rif|All Files(*.*)|*.*";
		}
	}
}
