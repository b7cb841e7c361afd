/*
 * Saves and loads configuration documents as password-protected binary files, and opens each one
 * in a child window of an MDI parent form. Saving runs SaveActiveDocument or SaveActiveDocumentAs,
 * then TryPack, then SerializeDocument, then WriteFile. Opening runs OpenDocument, then
 * LoadDocument, then OpenProtected, which calls TryDecryptHeader, TryReadRecord and LoadRecords. A
 * packed file holds a fixed 16-byte signature, an encrypted header packet, and then an encrypted
 * block with a random 16-byte GUID followed by the framed records. Crypto holds its key between
 * calls, so each path sets the key from the password before encrypting or decrypting.
 */
namespace App
{
	using Alerts;
	using App.Options;
	using RENDARENProject.BaseClass.Datas;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;

	/// <summary>
	/// Every member is static, and the only state the class holds is the signature.
	/// </summary>
	internal class DocumentManager
	{
		/// <summary>
		/// The packed file starts with this prefix, and opening compares it byte for byte before
		/// trying any decryption.
		/// </summary>
		private static readonly byte[] FileSignature;

		/// <summary>
		/// Fills the signature from 14 ASCII characters; the array is 16 bytes long, so its last
		/// two bytes stay zero.
		/// </summary>
		static DocumentManager()
		{
			DocumentManager.FileSignature = new byte[16];
			Encoding.ASCII.GetBytes("ABCDEFGHIJKLMN").CopyTo(DocumentManager.FileSignature, 0);
		}

		/// <summary>
		/// Packs a step into file bytes: the signature, then an encrypted framed header built from
		/// the session profile, then an encrypted block holding a new GUID and SerializeDocument's
		/// records. Returns false with null data when step is null or any step throws. That
		/// includes SerializeDocument returning null, because AddRange throws on a null argument.
		/// The reader later expects the encrypted header to be 32 or 48 bytes long.
		/// </summary>
		internal static bool TryPack(MeasurementStep step, out byte[] data)
		{
			if (step != null)
			{
				try
				{
					// The key comes from the password stored in the session header, and it stays
					// set for both Encrypt calls below.
					Crypto.SetKey(step.GetSession().GetHeader().GetPassword());
					List<byte> list = new List<byte>();
					List<byte> list2 = new List<byte>();
					step.GetResult();
					list.AddRange(DocumentManager.FileSignature);
					byte[] array = FrameEncoder.EncodeVersionedHeader(step.GetSession().GetProfile());
					array = Packet.Build(Opcode.Header, 0, array);
					array = Packet.Frame(Markers.FrameByte(), array);
					array = Crypto.Encrypt(array);
					list.AddRange(array);
					// Each save gets a fresh GUID, so packed output differs even when the content
					// has not changed; LoadRecords skips these 16 bytes.
					Guid guid = Guid.NewGuid();
					list2.AddRange(guid.ToByteArray());
					list2.AddRange(DocumentManager.SerializeDocument(step));
					array = Crypto.Encrypt(list2.ToArray());
					list.AddRange(array);
					data = list.ToArray();
					return true;
				}
				catch
				{
					data = null;
					return false;
				}
			}
			data = null;
			return false;
		}

		/// <summary>
		/// Returns 1 when the file opens and 2 when the user cancels the password dialog. Returns 0
		/// for a wrong signature, data of 48 bytes or fewer, an undecodable header or records, or
		/// any exception. On 1, step holds the loaded session, and the password that worked is
		/// stored in its header.
		/// </summary>
		internal static int OpenProtected(Form owner, string password, byte[] data, out MeasurementStep step)
		{
			try
			{
				if (data != null && data.Length > 48)
				{
					byte[] array = new byte[16];
					Array.Copy(data, array, 16);
					if (DocumentManager.BytesEqual(array, DocumentManager.FileSignature))
					{
						byte[] array2 = new byte[32];
						Array.Copy(data, 16, array2, 0, array2.Length);
						PasswordForm passwordForm = new PasswordForm();
						bool flag = false;
						int headerLength = 0;
						// The given password is tried first. If it fails and was not empty, the
						// empty password is tried once. After that, each failure beeps and asks
						// for a new password until one decrypts the header or the user cancels.
						// Example: with a wrong password, the order is that password, then empty,
						// then the prompt.
						for (;;)
						{
							Crypto.SetKey(password);
							DocumentManager.TryDecryptHeader(data, password, out headerLength, out array);
							if (string.IsNullOrEmpty(password))
							{
								flag = true;
							}
							// A null header from Crypto.Decrypt counts as a wrong password, after
							// both the 32-byte and 48-byte sizes have been tried.
							if (array == null)
							{
								if (!flag)
								{
									password = string.Empty;
									continue;
								}
								Console.Beep();
								if (passwordForm.ShowDialog(owner) != DialogResult.OK)
								{
									step = null;
									return 2;
								}
								password = passwordForm.GetPassword();
							}
							else
							{
								ModelSettings settings;
								// Once a header decrypts, any later failure breaks out of the loop
								// and returns 0 instead of prompting again.
								if (DocumentManager.TryReadRecord(array, headerLength, out settings))
								{
									step = MeasurementStep.Create(settings.Model, settings.Ranges, new byte[]
									{
										settings.StatusFlags,
										settings.ModeFlags
									}, false);
									step.GetSession().SetProfile(settings);
									// The body starts after the signature and the header: at
									// offset 48 for a 32-byte header, or 64 for a 48-byte one.
									int num = 16 + headerLength;
									byte[] array3 = new byte[data.Length - num];
									Array.Copy(data, num, array3, 0, array3.Length);
									// Crypto still holds the key of the password that decrypted
									// the header, so the same key decrypts the body.
									data = Crypto.Decrypt(array3);
									if (DocumentManager.LoadRecords(data, step))
									{
										step.GetSession().GetHeader().SetPassword(password);
										return 1;
									}
								}
								break;
							}
						}
					}
				}
			}
			catch
			{
				step = null;
				return 0;
			}
			step = null;
			return 0;
		}

		/// <summary>
		/// Tries a 32-byte header first and then a 48-byte one. It reports the size that decrypted,
		/// so the caller knows where the body starts and which record layout to read.
		/// </summary>
		private static bool TryDecryptHeader(byte[] data, string password, out int headerLength, out byte[] header)
		{
			headerLength = 32;
			header = DocumentManager.DecryptHeader(data, password, 32);
			if (header == null)
			{
				headerLength = 48;
				header = DocumentManager.DecryptHeader(data, password, 48);
				return header != null;
			}
			return true;
		}

		/// <summary>
		/// Decrypts the length bytes that follow the 16-byte signature. It sets the key first, so
		/// the result does not depend on earlier key state.
		/// </summary>
		private static byte[] DecryptHeader(byte[] data, string password, int length)
		{
			byte[] array = new byte[length];
			Array.Copy(data, 16, array, 0, array.Length);
			Crypto.SetKey(password);
			return Crypto.Decrypt(array);
		}

		/// <summary>
		/// Picks the record reader by header size: 32 selects the 20-byte layout, and any other
		/// size selects the 24-byte layout.
		/// </summary>
		private static bool TryReadRecord(byte[] header, int length, out ModelSettings settings)
		{
			bool result;
			if (length == 32)
			{
				result = DocumentManager.TryReadKeyRecord(header, out settings);
			}
			else
			{
				result = DocumentManager.TryReadLongKeyRecord(header, out settings);
			}
			return result;
		}

		/// <summary>
		/// Takes the 20 bytes at offsets 8 through 27 of the decrypted header and decodes them as
		/// layout 0.
		/// </summary>
		internal static bool TryReadKeyRecord(byte[] header, out ModelSettings settings)
		{
			byte[] array = new byte[20];
			Array.Copy(header, 8, array, 0, 20);
			return RecordDecoder.Decode(0, array, out settings);
		}

		/// <summary>
		/// Takes the 24 bytes at offsets 8 through 31 of the decrypted header and decodes them as
		/// layout 1.
		/// </summary>
		internal static bool TryReadLongKeyRecord(byte[] header, out ModelSettings settings)
		{
			byte[] array = new byte[24];
			Array.Copy(header, 8, array, 0, 24);
			return RecordDecoder.Decode(1, array, out settings);
		}

		/// <summary>
		/// Walks the decrypted body after its 16-byte GUID prefix and hands each framed record to
		/// Crypto.ApplyRecord for the session. Returns false on a bad start or frame byte, a
		/// missing end byte, or a rejected record. Returns true once no further record header fits.
		/// A body of at least 6 but at most 22 bytes applies no records and still returns true.
		/// </summary>
		private static bool LoadRecords(byte[] data, MeasurementStep step)
		{
			int num = 16;
			int num2 = 0;
			if (data.Length >= 6)
			{
				while (num + 6 < data.Length)
				{
					// Each record holds a start byte, a frame byte, a 16-bit length n at offsets 2
					// and 3, one more byte at offset 4, n payload bytes, and the end byte at
					// offset 5 + n, for 6 + n bytes in all. Example: n = 10 puts the end byte at
					// offset 15 and advances the position by 16.
					if (data[num] != Markers.StartByte() || data[num + 1] != Markers.FrameByte())
					{
						return false;
					}
					num2 = ByteConverter.ReadUInt16(data, num + 2);
					// A length that runs past the end of the data throws here, and OpenProtected's
					// catch turns that into 0.
					if (data[num + 5 + num2] != Markers.EndByte())
					{
						return false;
					}
					byte[] array = new byte[6 + num2];
					Array.Copy(data, num, array, 0, array.Length);
					if (!Crypto.ApplyRecord(array, step.GetSession()))
					{
						return false;
					}
					num += array.Length;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Serializes the session into consecutive framed packets in a fixed order. Each Build call
		/// tags its packet with an opcode and a value from the step's ChannelFields, the same value
		/// passed to that packet's encoder. Returns null if step is null or any encoder throws.
		/// </summary>
		internal static byte[] SerializeDocument(MeasurementStep step)
		{
			if (step != null)
			{
				try
				{
					List<byte> list = new List<byte>();
					ChannelFields fields = step.GetResult();
					byte[] array = FrameEncoder.EncodeStringRecord(step.GetSession().GetProfile().Label);
					array = Packet.Build(Opcode.Label, 0, array);
					array = Packet.Frame(Markers.FrameByte(), array);
					list.AddRange(array);
					array = FrameEncoder.EncodeSettingsPacket(fields.Kind(), step.GetSession().GetHeader());
					array = Packet.Build(Opcode.Settings, fields.Kind(), array);
					array = Packet.Frame(Markers.FrameByte(), array);
					list.AddRange(array);
					array = FrameEncoder.EncodeChannelTablePacket(fields.ScanMode(), step.GetSession().GetZoneTable(), step);
					array = Packet.Build(Opcode.ChannelTable, fields.ScanMode(), array);
					array = Packet.Frame(Markers.FrameByte(), array);
					list.AddRange(array);
					// Each non-empty message gets one packet. The collections below work the same
					// way, one packet per item, and an empty collection adds no packet.
					foreach (ShortMessage shortMessage in step.GetSession().GetMessageBank().GetNonEmptyMessages())
					{
						array = FrameEncoder.EncodeShortMessagePacket(fields.ChannelNumber(), shortMessage);
						array = Packet.Build(Opcode.ShortMessage, fields.ChannelNumber(), array);
						array = Packet.Frame(Markers.FrameByte(), array);
						list.AddRange(array);
					}
					array = FrameEncoder.EncodeFlagPacket(fields.BandPlanId(), step.GetSession().GetFlagHolder());
					array = Packet.Build(Opcode.Flags, fields.BandPlanId(), array);
					array = Packet.Frame(Markers.FrameByte(), array);
					list.AddRange(array);
					foreach (EncryptData encryptData in step.GetSession().GetArc4Keys())
					{
						array = FrameEncoder.EncodeEncryptKeyPacket(fields.Power(), encryptData);
						array = Packet.Build(Opcode.EncryptKey, fields.Power(), array);
						array = Packet.Frame(Markers.FrameByte(), array);
						list.AddRange(array);
					}
					foreach (EncryptData encryptData2 in step.GetSession().GetAesKeys())
					{
						array = FrameEncoder.EncodeEncryptKeyLongPacket(fields.Bandwidth(), encryptData2);
						array = Packet.Build(Opcode.LongEncryptKey, fields.Bandwidth(), array);
						array = Packet.Frame(Markers.FrameByte(), array);
						list.AddRange(array);
					}
					array = FrameEncoder.EncodeZonePacket(fields.NameLength(), step.GetSession().GetGeneralSettings());
					array = Packet.Build(Opcode.Zone, fields.NameLength(), array);
					array = Packet.Frame(Markers.FrameByte(), array);
					list.AddRange(array);
					// The GPS packet is written only when the conference rule flag is enabled.
					if (step.GetContext().GetOperationRules().ConferenceFlags().IsEnabled())
					{
						array = FrameEncoder.EncodeGpsPacket(fields.Index(), step.GetSession().GetListOptions());
						array = Packet.Build(Opcode.Gps, fields.Index(), array);
						array = Packet.Frame(Markers.FrameByte(), array);
						list.AddRange(array);
					}
					array = FrameEncoder.EncodeDigitalPacket(fields.MaxActiveZones(), step.GetSession().GetChannelProfile());
					array = Packet.Build(Opcode.Digital, fields.MaxActiveZones(), array);
					array = Packet.Frame(Markers.FrameByte(), array);
					list.AddRange(array);
					array = FrameEncoder.EncodeGeneralPacket(fields.MaxChannels(), step.GetSession().GetScanSettings());
					array = Packet.Build(Opcode.General, fields.MaxChannels(), array);
					array = Packet.Frame(Markers.FrameByte(), array);
					list.AddRange(array);
					foreach (DigitalRedAlert value in step.GetSession().GetChannelProfile().GetAlerts())
					{
						array = FrameEncoder.EncodeRedAlertPacket(fields.MaxZoneChannels(), value);
						array = Packet.Build(Opcode.RedAlert, fields.MaxZoneChannels(), array);
						array = Packet.Frame(Markers.FrameByte(), array);
						list.AddRange(array);
					}
					foreach (Address value2 in step.GetSession().GetAddresses().GetDigitalList())
					{
						array = FrameEncoder.EncodeAddressPacket(fields.Squelch(), value2, step.GetSession().GetAddressGroups());
						array = Packet.Build(Opcode.Address, fields.Squelch(), array);
						array = Packet.Frame(Markers.FrameByte(), array);
						list.AddRange(array);
					}
					foreach (AddressGroup value3 in step.GetSession().GetAddressGroups().GetList())
					{
						array = FrameEncoder.EncodeAddressGroupPacket(fields.Tone(), value3);
						array = Packet.Build(Opcode.AddressGroup, fields.Tone(), array);
						array = Packet.Frame(Markers.FrameByte(), array);
						list.AddRange(array);
					}
					foreach (RxGroup value4 in step.GetSession().GetRxGroups().ToList())
					{
						array = FrameEncoder.EncodeRxGroupPacket(fields.IsHidden(), value4);
						array = Packet.Build(Opcode.RxGroup, fields.IsHidden(), array);
						array = Packet.Frame(Markers.FrameByte(), array);
						list.AddRange(array);
					}
					// Zones are walked twice: first a names packet for every zone, then every
					// channel record zone by zone. All name packets therefore come before all
					// channel packets.
					foreach (Zone value5 in step.GetSession().GetZones())
					{
						array = FrameEncoder.EncodeChannelNamesPacket(fields.IsLocked(), value5, step);
						array = Packet.Build(Opcode.ChannelNames, fields.IsLocked(), array);
						array = Packet.Frame(Markers.FrameByte(), array);
						list.AddRange(array);
					}
					foreach (object obj in step.GetSession().GetZones())
					{
						foreach (ChannelConfig value6 in ((Zone)obj).Channels())
						{
							array = FrameEncoder.EncodeChannelRecordPacket(fields.Offset(), value6);
							array = Packet.Build(Opcode.ChannelRecord, fields.Offset(), array);
							array = Packet.Frame(Markers.FrameByte(), array);
							list.AddRange(array);
						}
					}
					foreach (ScanChannel value7 in step.GetSession().GetScanLists().ToList())
					{
						array = FrameEncoder.EncodeScanListPacket(fields.ReservedFieldA(), value7);
						array = Packet.Build(Opcode.ScanList, fields.ReservedFieldA(), array);
						array = Packet.Frame(Markers.FrameByte(), array);
						list.AddRange(array);
					}
					array = FrameEncoder.EncodeContactPacket(fields.ReservedFieldB(), step.GetSession().GetFeatureSettings());
					array = Packet.Build(Opcode.Features, fields.ReservedFieldB(), array);
					array = Packet.Frame(Markers.FrameByte(), array);
					list.AddRange(array);
					array = FrameEncoder.EncodeTimeZonePacket(fields.Priority(), step.GetSession().GetClockOptions());
					array = Packet.Build(Opcode.TimeZone, fields.Priority(), array);
					array = Packet.Frame(Markers.FrameByte(), array);
					list.AddRange(array);
					array = FrameEncoder.EncodeBeaconPacket(fields.Timeslot(), step.GetSession().GetScanOptions());
					array = Packet.Build(Opcode.Beacon, fields.Timeslot(), array);
					array = Packet.Frame(Markers.FrameByte(), array);
					list.AddRange(array);
					// Roam channel packets are written only when the transfer rule flag is
					// enabled.
					if (step.GetContext().GetOperationRules().TransferFlags().IsEnabled())
					{
						foreach (RoamChannel value8 in step.GetSession().GetRoamChannels().ToList())
						{
							array = FrameEncoder.EncodeOptionsPacket(fields.ColorCode(), value8);
							array = Packet.Build(Opcode.RoamChannel, fields.ColorCode(), array);
							array = Packet.Frame(Markers.FrameByte(), array);
							list.AddRange(array);
						}
					}
					return list.ToArray();
				}
				catch
				{
				}
			}
			return null;
		}

		/// <summary>
		/// The arrays are equal when both are the same reference. Otherwise they must both be
		/// non-null, have the same length, and hold the same byte at every index.
		/// </summary>
		private static bool BytesEqual(byte[] left, byte[] right)
		{
			if (left == right)
			{
				return true;
			}
			if (left == null || right == null || left.Length != right.Length)
			{
				return false;
			}
			for (int i = 0; i < left.Length; i++)
			{
				if (left[i] != right[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Asks for a model and ranges, builds a new step from the selection, and opens it under a
		/// generated unused file name. Does nothing unless parent is an MDI container and the
		/// dialog returns OK.
		/// </summary>
		public static void CreateDocument(Form parent)
		{
			if (parent != null && parent.IsMdiContainer)
			{
				ModelSelectDialog dialog = new ModelSelectDialog();
				if (dialog.ShowDialog(parent) == DialogResult.OK)
				{
					parent.Cursor = Cursors.WaitCursor;
					MeasurementStep step = MeasurementStep.Create(dialog.GetSelectedModel(), dialog.GetSelectedRanges(), dialog.GetModelSetData(), true);
					string title = DocumentManager.GetNewFileName(parent, dialog.GetSelectedModel().Name);
					DocumentManager.OpenChildWindow(parent, step, title);
					parent.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Shows an existing ConfigForm as a child under a fresh unused name built from its
		/// project's model name.
		/// </summary>
		public static void ShowChildWindow(Form parent, ConfigForm form)
		{
			if (parent != null && parent.IsMdiContainer)
			{
				MeasurementStep step = form.Project();
				string title = DocumentManager.GetNewFileName(parent, step.GetSession().GetProfile().Model.Name);
				form.MdiParent = parent;
				form.FilePath(title);
				form.EnsureFontLoaded();
				form.Show();
				// Called after Show with null args, so the new form is counted when deciding
				// whether to show the window list menu.
				DocumentManager.OnChildFormClosed(form, null);
				form.FormClosed += new FormClosedEventHandler(DocumentManager.OnChildFormClosed);
			}
		}

		/// <summary>
		/// Counts up from 1 until the path exists neither on disk nor as the path of an open child.
		/// Example: if Name-1.dat exists and Name-2.dat is open, this returns Name-3.dat under the
		/// documents root.
		/// </summary>
		private static string GetNewFileName(Form parent, string name)
		{
			string text;
			int num = 0;
			do
			{
				num++;
				text = PathHelper.GetDocumentsRoot() + name + "-" + num.ToString() + PathHelper.GetDataExtension();
			}
			while (File.Exists(text) || DocumentManager.IsFileOpen(parent, text));
			return text;
		}

		/// <summary>
		/// Paths are compared as exact, case-sensitive strings. Children that are not ConfigForm
		/// fail the cast and are skipped.
		/// </summary>
		private static bool IsFileOpen(Form parent, string path)
		{
			if (parent != null && parent.IsMdiContainer)
			{
				foreach (Form form in parent.MdiChildren)
				{
					ConfigForm configForm;
					try
					{
						configForm = (ConfigForm)form;
					}
					catch
					{
						continue;
					}
					if (configForm != null && configForm.FilePath() == path)
					{
						return true;
					}
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// A form that is already disposed after its constructor runs is neither shown nor hooked.
		/// </summary>
		private static void OpenChildWindow(Form parent, MeasurementStep step, string title)
		{
			if (parent != null && parent.IsMdiContainer)
			{
				ConfigForm configForm = new ConfigForm(step);
				if (!configForm.IsDisposed)
				{
					configForm.MdiParent = parent;
					configForm.FilePath(title);
					configForm.EnsureFontLoaded();
					configForm.Show();
					DocumentManager.OnChildFormClosed(configForm, null);
					configForm.FormClosed += new FormClosedEventHandler(DocumentManager.OnChildFormClosed);
				}
			}
		}

		/// <summary>
		/// A null args value means the form was just opened, so the count includes it and the
		/// window list is shown with more than one child. On a real close only the children other
		/// than the closing form are counted, as it may still be among them or not.
		/// </summary>
		private static void OnChildFormClosed(object sender, FormClosedEventArgs args)
		{
			ConfigForm configForm = sender as ConfigForm;
			if (configForm != null)
			{
				if (args == null)
				{
					if (configForm.MdiParent.MdiChildren.Length > 1)
					{
						configForm.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = true;
						configForm.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = true;
						return;
					}
					configForm.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = false;
					configForm.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = false;
					return;
				}
				else
				{
					if (configForm.MdiParent.MdiChildren.Count(child => child != configForm) > 1)
					{
						configForm.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = true;
						configForm.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = true;
						return;
					}

					configForm.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = false;
					configForm.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = false;

				}

			}
		}

		/// <summary>
		/// Reads the chosen file whole and loads it. Message 5650 is shown only for result 0, so
		/// cancelling the password dialog (result 2) shows nothing.
		/// </summary>
		public static void OpenDocument(Form parent)
		{
			if (parent != null && parent.IsMdiContainer)
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.InitialDirectory = PathHelper.GetDocumentsRoot();
				openFileDialog.Filter = PathHelper.GetDataFileFilter();
				openFileDialog.ValidateNames = true;
				openFileDialog.CheckFileExists = true;
				openFileDialog.CheckPathExists = true;
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					parent.Cursor = Cursors.WaitCursor;
					string fileName = openFileDialog.FileName;
					FileAttributes attributes = File.GetAttributes(fileName);
					// The read-only flag is cleared because FileMode.Open without an access
					// argument opens the file for reading and writing, which a read-only file
					// refuses.
					if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					{
						attributes &= ~FileAttributes.ReadOnly;
						File.SetAttributes(fileName, attributes);
					}
					FileStream fileStream = new FileStream(fileName, FileMode.Open);
					long num = fileStream.Length;
					int num2 = 0;
					byte[] array = new byte[num];
					// Reads in chunks of at most int.MaxValue bytes, because FileStream.Read takes
					// an int count.
					while (num > 0L)
					{
						if (num > 2147483647L)
						{
							fileStream.Read(array, num2, 2147483647);
							num2 += 2147483647;
							num -= 2147483647L;
						}
						else
						{
							fileStream.Read(array, num2, (int)num);
							num = 0L;
						}
					}
					fileStream.Close();
					if (DocumentManager.LoadDocument(parent, array, fileName) == 0)
					{
						MessageHelper.ShowMessage(parent, Localization.Translate(5650));
					}
					parent.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// If the active child already shows this path, its password is tried first, so reopening
		/// that file needs no prompt. On success, an open child with the same path whose model
		/// code, ranges and session all match is focused with the new password instead of a second
		/// window opening. Otherwise a new window opens only when MatchesSession(null) holds; if
		/// not, this returns 0. Other results are OpenProtected's 0 or 2, passed on unchanged.
		/// </summary>
		private static int LoadDocument(Form parent, byte[] data, string path)
		{
			if (parent != null && parent.IsMdiContainer)
			{
				string text = string.Empty;
				if (parent.ActiveMdiChild != null && parent.ActiveMdiChild is ConfigForm)
				{
					ConfigForm configForm = parent.ActiveMdiChild as ConfigForm;
					if (configForm.FilePath() == path)
					{
						text = configForm.Project().GetSession().GetHeader().GetPassword();
					}
				}
				MeasurementStep step;
				int num = DocumentManager.OpenProtected(parent, text, data, out step);
				if (num == 1)
				{
					foreach (Form form in parent.MdiChildren)
					{
						ConfigForm configForm2 = form as ConfigForm;
						if (configForm2 != null && configForm2.FilePath() == path)
						{
							ConfigForm configForm3 = form as ConfigForm;
							if (configForm3.Project().GetSession().GetProfile().Model.Code == step.GetSession().GetProfile().Model.Code && configForm3.Project().GetSession().GetProfile().Ranges.SequenceEqual(step.GetSession().GetProfile().Ranges) && configForm3.Project().GetSession().MatchesSession(step.GetSession()))
							{
								configForm3.Project().GetSession().GetHeader().SetPassword(step.GetSession().GetHeader().GetPassword());
								configForm3.Select();
								configForm3.EnsureFontLoaded();
								return 1;
							}
						}
					}
					if (step.GetSession().MatchesSession(null))
					{
						DocumentManager.OpenChildWindow(parent, step, path);
						return 1;
					}
					return 0;
				}
				return num;
			}
			return 0;
		}

		/// <summary>
		/// Packs the active ConfigForm's project and writes it to that form's path. A packing
		/// failure shows message 5639, and any exception is discarded.
		/// </summary>
		public static void SaveActiveDocument(Form parent)
		{
			try
			{
				if (parent != null && parent.IsMdiContainer && parent.ActiveMdiChild != null && parent.ActiveMdiChild is ConfigForm)
				{
					ConfigForm configForm = parent.ActiveMdiChild as ConfigForm;
					if (configForm != null)
					{
						byte[] data;
						if (DocumentManager.TryPack(configForm.Project(), out data))
						{
							DocumentManager.WriteFile(parent, data, configForm.FilePath());
						}
						else
						{
							MessageHelper.ShowMessage(parent, Localization.Translate(5639));
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Works like SaveActiveDocument but asks for the target name first, starting from the
		/// current name without its extension. After writing, the chosen file becomes the form's
		/// path.
		/// </summary>
		public static void SaveActiveDocumentAs(Form parent)
		{
			try
			{
				if (parent != null && parent.IsMdiContainer && parent.ActiveMdiChild != null && parent.ActiveMdiChild is ConfigForm)
				{
					ConfigForm configForm = parent.ActiveMdiChild as ConfigForm;
					if (configForm != null)
					{
						SaveFileDialog saveFileDialog = new SaveFileDialog();
						saveFileDialog.InitialDirectory = PathHelper.GetDocumentsRoot();
						saveFileDialog.FileName = Path.GetFileNameWithoutExtension(configForm.FilePath());
						saveFileDialog.Filter = PathHelper.GetDataFileFilter();
						saveFileDialog.ValidateNames = true;
						saveFileDialog.AddExtension = true;
						saveFileDialog.CreatePrompt = false;
						if (saveFileDialog.ShowDialog() == DialogResult.OK)
						{
							byte[] data;
							if (DocumentManager.TryPack(configForm.Project(), out data))
							{
								DocumentManager.WriteFile(parent, data, saveFileDialog.FileName);
								configForm.FilePath(saveFileDialog.FileName);
							}
							else
							{
								MessageHelper.ShowMessage(parent, Localization.Translate(5639));
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Creates the parent folder, then creates the file or truncates an existing one. Null data
		/// gives an empty file, and any exception is shown as a message rather than thrown.
		/// </summary>
		private static void WriteFile(Form owner, byte[] data, string path)
		{
			try
			{
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(Directory.GetParent(path).ToString());
				}
				FileStream fileStream = new FileStream(path, FileMode.Create);
				if (data != null)
				{
					fileStream.Write(data, 0, data.Length);
				}
				fileStream.Close();
			}
			catch (Exception ex)
			{
				MessageHelper.ShowMessage(owner, ex.Message.ToString());
			}
		}
	}
}
