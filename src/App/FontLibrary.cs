using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using MadWizard.WinUSBNet;

namespace App
{
	/// <summary>
	/// The font and resource packs DeviceWindow imports. A resource file (*.rif) is a 12-byte
	/// header, the magic "RIF" and a zero byte, four version bytes and the length (ByteConverter order) of
	/// the data, followed by the data. A list file (ListExtension) names resource files, one path
	/// a line, relative to the list's own folder; blank lines are skipped.
	/// </summary>
	internal static class FontLibrary
	{
		public const string ListExtension = ".lst";

		private const int HeaderSize = 12;

		private static readonly byte[] Magic = new byte[] { 0x52, 0x49, 0x46, 0x00 };

		/// <summary>
		/// The most data one FileData request carries.
		/// </summary>
		private const int ChunkSize = 512;

		/// <summary>
		/// DeviceWindow reads a progress of 255 as a status in UserState and one above 100 as the
		/// end of a file (the bar and the status are cleared).
		/// </summary>
		private const int StatusProgress = 255;

		private const int EndProgress = 101;

		/// <summary>
		/// The entries of the list files DeviceWindow lists, read when a list is opened.
		/// </summary>
		private static Dictionary<string, List<string>> openLists = new Dictionary<string, List<string>>();

		public static void OpenListFile(string path)
		{
			List<string> entries = FontLibrary.ReadList(path);
			if (entries != null)
			{
				FontLibrary.openLists[path] = entries;
			}
		}

		public static void CloseListFile(string path)
		{
			FontLibrary.openLists.Remove(path);
		}

		/// <summary>
		/// The full paths a list file names: those read when it was opened, or read now when it is
		/// not open or reload is set. Empty when the list cannot be read.
		/// </summary>
		public static List<string> GetListEntries(string path, bool reload)
		{
			List<string> entries;
			if (reload || !FontLibrary.openLists.TryGetValue(path, out entries))
			{
				entries = FontLibrary.ReadList(path);
			}
			return entries == null ? new List<string>() : new List<string>(entries);
		}

		private static List<string> ReadList(string path)
		{
			try
			{
				string folder = Path.GetDirectoryName(Path.GetFullPath(path));
				List<string> entries = new List<string>();
				foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
				{
					string entry = line.Trim();
					if (entry.Length > 0)
					{
						entries.Add(Path.GetFullPath(Path.Combine(folder, entry)));
					}
				}
				return entries;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// The details DeviceWindow shows: 0 the path, 1 the version, 2 the size in bytes, 3 the
		/// file name. A list file is valid when it names at least one file and every file it names
		/// is a valid resource file; it has no version and its size is that of its files.
		/// </summary>
		public static bool TryGetFileInfo(string path, out string[] info)
		{
			info = null;
			string version;
			long size;
			if (Path.GetExtension(path).ToLower() == FontLibrary.ListExtension)
			{
				List<string> entries = FontLibrary.GetListEntries(path, false);
				version = string.Empty;
				size = 0;
				foreach (string entry in entries)
				{
					string entryVersion;
					long entrySize;
					if (!FontLibrary.ReadHeader(entry, out entryVersion, out entrySize))
					{
						return false;
					}
					size += entrySize;
				}
				if (entries.Count == 0)
				{
					return false;
				}
			}
			else if (!FontLibrary.ReadHeader(path, out version, out size))
			{
				return false;
			}
			info = new string[] { path, version, size.ToString(), FontLibrary.GetFileName(path) };
			return true;
		}

		/// <summary>
		/// A resource file holds the magic, and exactly as much data as its header says.
		/// </summary>
		private static bool ReadHeader(string path, out string version, out long size)
		{
			version = null;
			size = 0;
			try
			{
				using (FileStream stream = File.OpenRead(path))
				{
					byte[] header = new byte[HeaderSize];
					if (stream.Read(header, 0, HeaderSize) != HeaderSize)
					{
						return false;
					}
					for (int i = 0; i < Magic.Length; i++)
					{
						if (header[i] != Magic[i])
						{
							return false;
						}
					}
					long length = (uint)Options.ByteConverter.ReadInt32(header, 8);
					if (stream.Length != HeaderSize + length)
					{
						return false;
					}
					version = string.Format("{0}.{1}.{2}.{3}", header[4], header[5], header[6], header[7]);
					size = stream.Length;
					return true;
				}
			}
			catch
			{
				return false;
			}
		}

		public static bool IsValidFile(string path)
		{
			string[] info;
			return FontLibrary.TryGetFileInfo(path, out info);
		}

		public static string GetFileName(string path)
		{
			return Path.GetFileName(path);
		}

		/// <summary>
		/// Sends each valid resource file, whole, in the session DeviceWindow opened with the
		/// password, and closes that session at the end. A file that is not a valid resource file,
		/// or that the radio does not take, goes to failed. written counts the files sent.
		/// </summary>
		public static bool WriteFiles(string password, BackgroundWorker worker, USBInterface device, List<string> files, out int written, out List<string> failed)
		{
			written = 0;
			failed = new List<string>();
			try
			{
				foreach (string file in files)
				{
					if (FontLibrary.WriteFile(worker, device, file))
					{
						written++;
					}
					else if (!failed.Contains(file))
					{
						failed.Add(file);
					}
					worker.ReportProgress(EndProgress);
				}
			}
			finally
			{
				NameParser.CloseSession(device);
			}
			return failed.Count == 0;
		}

		private static bool WriteFile(BackgroundWorker worker, USBInterface device, string path)
		{
			string[] info;
			if (Path.GetExtension(path).ToLower() == FontLibrary.ListExtension || !FontLibrary.TryGetFileInfo(path, out info))
			{
				return false;
			}
			byte[] data = File.ReadAllBytes(path);
			worker.ReportProgress(StatusProgress, "loop");
			worker.ReportProgress(StatusProgress, info);
			List<byte> begin = new List<byte>(Options.ByteConverter.IntToBytes(data.Length));
			begin.AddRange(Encoding.UTF8.GetBytes(FontLibrary.GetFileName(path)));
			if (NameParser.Request(device, Opcode.FileBegin, begin.ToArray()) == null)
			{
				return false;
			}
			worker.ReportProgress(StatusProgress, "data");
			for (int offset = 0; offset < data.Length; offset += ChunkSize)
			{
				worker.ReportProgress((int)((long)offset * 100 / data.Length));
				byte[] chunk = new byte[Math.Min(ChunkSize, data.Length - offset)];
				Array.Copy(data, offset, chunk, 0, chunk.Length);
				if (NameParser.Request(device, Opcode.FileData, chunk) == null)
				{
					return false;
				}
			}
			worker.ReportProgress(100);
			return NameParser.Request(device, Opcode.FileEnd, new byte[0]) != null;
		}
	}
}
