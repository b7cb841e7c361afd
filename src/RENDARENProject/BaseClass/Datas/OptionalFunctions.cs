/*
 * Keeps numbered, named groups of address IDs under capacity limits, describes optional feature
 * sets as flags tied to a two-byte code, and holds plain settings and channel records. An
 * AddressGroupCollection caps how many groups it holds. Through SetOwner it lends each group its
 * per-group address limit and the name check used by SetName; a group with no owner accepts any
 * name and any number of addresses. Each option class sets its flags and localized description in
 * its constructor, and OptionalFunctionTable builds one shared instance of each. The settings,
 * key, button, range and channel classes only store what their setters or constructors are given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using RENDARENProject.BaseClass.Datas;
namespace RENDARENProject.BaseClass.Datas
{
	/// <summary>
	/// Holds an ID, a name and address IDs that Add keeps free of duplicates and in ascending
	/// order. Groups compare with each other by Name, and the owning collection's Sort relies on
	/// that.
	/// </summary>
	[DefaultMember("Item")]
	public class AddressGroup : IComparable
	{
		/// <summary>
		/// Capacity applies only once the group belongs to a collection. With an owner whose
		/// per-group limit is 16, the 17th distinct ID is refused; without an owner there is no
		/// limit.
		/// </summary>
		internal bool CanAddAddress()
		{
			if (this.GetOwner() != null)
			{
				if (this.addressIds != null && this.addressIds.Count < this.GetOwner().GetMaxNumberPerGroup())
				{
					return true;
				}
				return false;
			}
			return true;
		}

		public int ID
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		internal AddressGroupCollection GetOwner()
		{
			return this.owner;
		}

		internal void SetOwner(AddressGroupCollection collection)
		{
			this.owner = collection;
		}

		internal int GetAddressCount()
		{
			return this.addressIds.Count;
		}

		/// <summary>
		/// Indexes into the sorted list, so index 0 is the smallest address ID. An out-of-range
		/// index raises IndexOutOfRangeException before the list is touched.
		/// </summary>
		internal int GetAddressAt(int index)
		{
			if (index >= 0 && index < this.addressIds.Count)
			{
				return this.addressIds[index];
			}
			throw new IndexOutOfRangeException();
		}

		/// <summary>
		/// Overwrites in place without re-sorting or checking for duplicates, so the order and
		/// uniqueness that Add keeps hold only if the caller writes a fitting value.
		/// </summary>
		internal void SetAddressAt(int index, int value)
		{
			if (index >= 0 && index < this.addressIds.Count)
			{
				this.addressIds[index] = value;
				return;
			}
			throw new IndexOutOfRangeException();
		}

		/// <summary>
		/// The list is created here, so a group built this way never has a null list. Name starts
		/// null and is filled in by AddressGroupCollection.Add.
		/// </summary>
		public AddressGroup()
		{
			this.ID = 0;
			this.Name = null;
			this.addressIds = new List<int>();
		}

		/// <summary>
		/// Does nothing, without any signal, when the group is full or already holds the ID. The
		/// whole list is re-sorted after every insert, so adding 5 to [3, 9] gives [3, 5, 9].
		/// </summary>
		public void Add(int addressID)
		{
			if (this.CanAddAddress() && !this.addressIds.Contains(addressID))
			{
				this.addressIds.Add(addressID);
				this.addressIds.Sort();
			}
		}

		public bool FindByID(int addressID)
		{
			return this.addressIds.Contains(addressID);
		}

		/// <summary>
		/// With an owner, the name is checked against every group in that collection, including
		/// this one, so re-setting a group's current name returns false. Without an owner any name
		/// is accepted. Assigning the Name property directly skips this check.
		/// </summary>
		public bool SetName(string name)
		{
			if (this.GetOwner() != null)
			{
				if (!this.GetOwner().Contains(name))
				{
					this.Name = name;
					return true;
				}
				return false;
			}
			else
			{
				this.Name = name;
			}
			return true;
		}

		/// <summary>
		/// Returns false when the ID was not present.
		/// </summary>
		public bool Remove(int addressID)
		{
			return this.addressIds.Remove(addressID);
		}

		public void Clear()
		{
			this.addressIds.Clear();
		}

		/// <summary>
		/// Orders groups by Name using string's culture-sensitive CompareTo. Any other object,
		/// including null, makes this group compare greater, because 1 is returned.
		/// </summary>
		public int CompareTo(object obj)
		{
			AddressGroup addrGroup = obj as AddressGroup;
			if (addrGroup != null)
			{
				return this.Name.CompareTo(addrGroup.Name);
			}
			return 1;
		}

		internal static int MaxAddressId = 65535;

		private List<int> addressIds;

		private int id;

		private string name;

		private AddressGroupCollection owner;
	}
	
	/// <summary>
	/// Stores AddressGroup objects in the inherited InnerList. maxNumber caps the number of groups,
	/// each owned group reads maxNumberPerGroup in CanAddAddress, and defaultNameFormat is the
	/// numeric format used to generate names.
	/// </summary>
	public class AddressGroupCollection : CollectionBase
	{
		/// <summary>
		/// True while fewer than maxNumber groups are stored; Add checks this before anything else.
		/// </summary>
		public bool AllowAdd
		{
			get
			{
				if (base.InnerList != null && base.InnerList.Count < this.maxNumber)
				{
					return true;
				}
				return false;
			}
		}


		internal int GetMaxNumberPerGroup()
		{
			return this.maxNumberPerGroup;
		}

		/// <summary>
		/// Changing the limit leaves groups that already hold more addresses as they are; it only
		/// affects later calls to AddressGroup.Add.
		/// </summary>
		internal void SetMaxNumberPerGroup(int value)
		{
			this.maxNumberPerGroup = value;
		}

		/// <summary>
		/// Casts the stored object back to AddressGroup; this indexer has no setter.
		/// </summary>
		public AddressGroup this[int index]
		{
			get
			{
				return (AddressGroup)base.InnerList[index];
			}
		}

		/// <summary>
		/// maxNumber also bounds the free-ID search and the generated-name search in Add.
		/// </summary>
		public AddressGroupCollection(string defaultNameFormat, int maxNumber, int maxNumberPerAddressGroup)
		{
			this.defaultNameFormat = defaultNameFormat;
			this.maxNumber = maxNumber;
			this.maxNumberPerGroup = maxNumberPerAddressGroup;
			base.InnerList.Clear();
		}

		/// <summary>
		/// Adds the group after making its ID and name unique, and takes ownership of it. On an ID
		/// clash the lowest free ID from 0 upward is used: with groups 0 and 1 present, a new group
		/// with ID 1 gets ID 2. A null or empty name becomes groupID + 1 formatted with
		/// defaultNameFormat, so ID 2 is named from 3. If that name is taken, the numbers 1 to
		/// maxNumber are formatted in turn until one is free.
		/// </summary>
		public bool Add(AddressGroup addressGroup)
		{
			// Any exception raised while checking or adding is caught and reported as false; a
			// null argument with room left is one such case.
			try
			{
				if (this.AllowAdd)
				{
					int groupID = addressGroup.ID;
					string groupName = addressGroup.Name;
					if (this.Contains(groupID))
					{
						groupID = 0;
						while (groupID < this.maxNumber && this.Contains(groupID))
						{
							groupID++;
						}
					}
					if (string.IsNullOrEmpty(groupName))
					{
						groupName = (groupID + 1).ToString(this.defaultNameFormat);
					}
					if (this.Contains(groupName))
					{
						for (int i = 1; i <= this.maxNumber; i++)
						{
							groupName = i.ToString(this.defaultNameFormat);
							if (!this.Contains(groupName))
							{
								break;
							}
						}
					}
					// The caller's object is changed in place. SetOwner runs before the insert so
					// that from now on the group applies this collection's limits and name check.
					addressGroup.ID = groupID;
					addressGroup.Name = groupName;
					addressGroup.SetOwner(this);
					this.InnerList.Add(addressGroup);
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Uses string.Equals on each stored name, so the match is ordinal and case-sensitive; an
		/// empty collection gives false.
		/// </summary>
		public bool Contains(string name)
		{
			foreach (object obj in base.InnerList)
			{
				if (((AddressGroup)obj).Name.Equals(name))
				{
					return true;
				}
			}
			return false;
		}

		public bool Contains(int id)
		{
			foreach (object obj in base.InnerList)
			{
				if (((AddressGroup)obj).ID.Equals(id))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the first group with exactly that name, or null when none matches.
		/// </summary>
		public AddressGroup Find(string name)
		{
			foreach (AddressGroup group in base.InnerList)
			{
				if (group.Name.Equals(name))
				{
					return group;
				}
			}
			return null;
		}

		public AddressGroup Find(int id)
		{
			foreach (AddressGroup group in base.InnerList)
			{
				if (group.ID.Equals(id))
				{
					return group;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns -1 when the group is not in the collection.
		/// </summary>
		public int FindPos(AddressGroup group)
		{
			return base.InnerList.IndexOf(group);
		}

		/// <summary>
		/// Builds a new list on each call, so adding to or removing from the result leaves the
		/// collection unchanged, while the group objects themselves are shared.
		/// </summary>
		public List<AddressGroup> GetList()
		{
			List<AddressGroup> list = new List<AddressGroup>();
			foreach (AddressGroup addressGroup in base.InnerList)
			{
				list.Add(addressGroup);
			}
			return list;
		}

		/// <summary>
		/// Names come in stored order. When groupID equals Address.MaxDigitalNumber() the result is
		/// every group's name. Otherwise it starts with the localized text for key 8216, followed
		/// by every group whose ID differs from groupID; with groups 0, 1 and 2 and groupID 1 that
		/// is three entries.
		/// </summary>
		public List<string> GetItemNameList(int groupID)
		{
			List<string> list = new List<string>();
			if (groupID == Address.MaxDigitalNumber())
			{
				foreach (AddressGroup addressGroup in base.InnerList)
				{
					list.Add(addressGroup.Name);
				}
				return list;
			}
			list.Add(App.Localization.Translate(8216));
			foreach (AddressGroup item in base.InnerList)
			{
				if (item.ID != groupID)
				{
					list.Add(item.Name);
				}
			}
			return list;
		}

		/// <summary>
		/// Sorts in place by name through AddressGroup.CompareTo, so positions read from FindPos or
		/// the indexer before this call no longer hold.
		/// </summary>
		public void Sort()
		{
			if (base.Count > 1)
			{
				base.InnerList.Sort();
			}
		}

		/// <summary>
		/// The removed group keeps its owner, so it still uses this collection's limits and name
		/// check.
		/// </summary>
		public void Remove(AddressGroup rxGroup)
		{
			base.InnerList.Remove(rxGroup);
		}

		private string defaultNameFormat;

		private int maxNumber;

		private int maxNumberPerGroup;
	}
	/// <summary>
	/// One optional feature set: a two-byte code, a display name and description, and one flag per
	/// feature. Each subclass fills these in its constructor.
	/// </summary>
	public class OptionalFunction
    {
		public string Name { get; set; }


		/// <summary>
		/// Reads CodeNumber as ASCII text, so each two-byte code below gives a two-character
		/// string. CodeNumber must be set before this is read.
		/// </summary>
		public string Code
		{
			get
			{
				return Encoding.ASCII.GetString(this.CodeNumber);
			}
		}


		/// <summary>
		/// The -1 set in the constructor means no explicit ID, and then the first code byte is
		/// used. GPSOptionFunction has first byte 50, so its CodeID is 50. Options sharing a first
		/// byte, such as AllOptionFunction and BluetoothAndGPSOptionFunction with 58, therefore
		/// share a CodeID.
		/// </summary>
		public int CodeID
		{
			get
			{
				if (this.codeID == -1)
				{
					return (int)this.CodeNumber[0];
				}
				return this.codeID;
			}
			set
			{
				this.codeID = value;
			}
		}


		public byte[] CodeNumber { get; set; }

		/// <summary>
		/// Among the classes here only CustomOptionFunction sets this; the others leave it at 0.
		/// </summary>
		public int DispCodeNumber { get; set; }


		public string Description { get; set; }

		public bool GPSFunction { get; set; }

		public bool RecordFunction { get; set; }


		public bool UpendFunction { get; set; }


		public bool WorkAloneFunction { get; set; }


		public bool SDCFunction { get; set; }


		public bool SVTFunction { get; set; }


		public bool RoamFunction { get; set; }


		public bool BTFunction { get; set; }


		public bool DenoiseFunction { get; set; }


		/// <summary>
		/// All flags start false, so each subclass sets only the ones it includes.
		/// </summary>
		public OptionalFunction()
		{
			this.GPSFunction = false;
			this.RecordFunction = false;
			this.UpendFunction = false;
			this.WorkAloneFunction = false;
			this.SDCFunction = false;
			this.SVTFunction = false;
			this.RoamFunction = false;
			this.BTFunction = false;
			this.DenoiseFunction = false;
			this.codeID = -1;
		}

		private int codeID;
	}
	/// <summary>
	/// The None, upend-and-work-alone and roam options use the same code bytes, so their Code and
	/// CodeID are equal and only their names and flags tell them apart.
	/// </summary>
	public class NoneOptionFunction : OptionalFunction
	{
		public NoneOptionFunction()
		{
			this.Name = "";
			this.CodeNumber = new byte[]
			{
				48,
				48
			};
			// The description is built once, at construction, from the current localization, so it
			// keeps that text if the language changes later.
			this.Description = string.Format(" ({0})", App.Localization.Translate(1558));
		}
	}
	public class GPSOptionFunction : OptionalFunction
	{
		public GPSOptionFunction()
		{
			this.Name = "G";
			this.CodeNumber = new byte[]
			{
				50,
				48
			};
			this.GPSFunction = true;
			this.Description = string.Format("{0}({1})", this.Name, App.Localization.Translate(4616));
		}
	}
	public class RecordOptionFunction : OptionalFunction
	{
		public RecordOptionFunction()
		{
			this.Name = "L";
			this.CodeNumber = new byte[]
			{
				52,
				48
			};
			this.RecordFunction = true;
			this.Description = string.Format("{0}({1})", this.Name, App.Localization.Translate(4615));
		}
	}
	public class RecordAndGPSOptionFunction : OptionalFunction
	{
		public RecordAndGPSOptionFunction()
		{
			this.Name = "LG";
			this.CodeNumber = new byte[]
			{
				54,
				48
			};
			this.RecordFunction = true;
			this.GPSFunction = true;
			this.Description = string.Format("{0}({1})", this.Name, App.Localization.Translate(4621));
		}
	}
	public class UpendAndWorkAloneOptionFunction : OptionalFunction
	{
		public UpendAndWorkAloneOptionFunction()
		{
			this.Name = "A";
			this.CodeNumber = new byte[]
			{
				48,
				48
			};
			this.UpendFunction = true;
			this.WorkAloneFunction = true;
			this.Description = string.Format("{0}({1})", this.Name, App.Localization.Translate(4619));
		}
	}
	public class RoamOptionFunction : OptionalFunction
	{
		public RoamOptionFunction()
		{
			this.Name = "R";
			this.CodeNumber = new byte[]
			{
				48,
				48
			};
			this.RoamFunction = true;
			this.Description = string.Format("{0}({1})", this.Name, App.Localization.Translate(1328));
		}
	}
	public class BluetoothOptionFunction : OptionalFunction
	{
		public BluetoothOptionFunction()
		{
			this.Name = "B";
			this.CodeNumber = new byte[]
			{
				56,
				48
			};
			this.BTFunction = true;
			this.Description = string.Format("{0}({1})", this.Name, App.Localization.Translate(4622));
		}
	}
	public class BluetoothAndGPSOptionFunction : OptionalFunction
	{
		public BluetoothAndGPSOptionFunction()
		{
			this.Name = "BG";
			this.CodeNumber = new byte[]
			{
				58,
				48
			};
			this.BTFunction = true;
			this.GPSFunction = true;
			// Uses the same translation key as RecordAndGPSOptionFunction, so both show the same
			// text after their names.
			this.Description = string.Format("{0}({1})", this.Name, App.Localization.Translate(4621));
		}
	}
	public class AllOptionFunction : OptionalFunction
	{
		public AllOptionFunction()
		{
			this.Name = "S";
			this.CodeNumber = new byte[]
			{
				58,
				49
			};
			this.GPSFunction = true;
			this.BTFunction = true;
			this.DenoiseFunction = true;
			this.Description = string.Format("{0}({1})", this.Name, App.Localization.Translate(4618));
		}
	}
	/// <summary>
	/// Shares the name "S" and the description key with AllOptionFunction; it differs in its code
	/// bytes and also sets RecordFunction.
	/// </summary>
	public class UVAllOptionFunction : OptionalFunction
	{
		public UVAllOptionFunction()
		{
			this.Name = "S";
			this.CodeNumber = new byte[]
			{
				62,
				49
			};
			this.GPSFunction = true;
			this.BTFunction = true;
			this.DenoiseFunction = true;
			this.RecordFunction = true;
			this.Description = string.Format("{0}({1})", this.Name, App.Localization.Translate(4618));
		}
	}
	/// <summary>
	/// Reads its flags from the given code instead of fixing them in the constructor.
	/// </summary>
	public class CustomOptionFunction : OptionalFunction
	{
		public CustomOptionFunction(byte[] code, int dispCodeNumber)
		{
			this.Name = "C";
			this.CodeNumber = code;
			this.DispCodeNumber = dispCodeNumber;
			// A fixed explicit ID, so CodeID no longer follows the first code byte as it does for
			// the other options.
			this.CodeID = (int)ushort.MaxValue;
			// Each byte is reduced by 48 and read as a bit mask. Bits 2, 4 and 8 of the first
			// value select GPS, record and Bluetooth, and bit 1 of the second selects denoise. For
			// the shared instance's code {58, 49}, num is 10 and num2 is 1, giving GPS, Bluetooth
			// and denoise but not record. The code must hold at least two bytes, or the indexing
			// throws.
			int num = (int)code[0] - 48;
			int num2 = (int)code[1] - 48;
			if ((num & 2) == 2)
			{
				this.GPSFunction = true;
			}
			if ((num & 4) == 4)
			{
				this.RecordFunction = true;
			}
			if ((num & 8) == 8)
			{
				this.BTFunction = true;
			}
			if ((num2 & 1) == 1)
			{
				this.DenoiseFunction = true;
			}
			this.Description = App.Localization.Translate(4620);
		}
	}
}
namespace Alerts
{
	/// <summary>
	/// Holds one shared instance of each option. All are built when the class is first used, and
	/// the localization service is called at that point. Their properties are settable, so changing
	/// one of these instances changes it for every user.
	/// </summary>
	internal class OptionalFunctionTable
	{
		public static OptionalFunction NoneOption = new NoneOptionFunction();

		public static OptionalFunction GpsOption = new GPSOptionFunction();

		public static OptionalFunction RecordOption = new RecordOptionFunction();

		public static OptionalFunction UpendAndWorkAloneOption = new UpendAndWorkAloneOptionFunction();

		public static OptionalFunction RecordAndGpsOption = new RecordAndGPSOptionFunction();

		public static OptionalFunction RoamOption = new RoamOptionFunction();

		public static OptionalFunction BluetoothOption = new BluetoothOptionFunction();

		public static OptionalFunction BluetoothAndGpsOption = new BluetoothAndGPSOptionFunction();

		public static OptionalFunction AllOption = new AllOptionFunction();

		public static OptionalFunction UvAllOption = new UVAllOptionFunction();

		/// <summary>
		/// The code {58, 49} gives the same flags as AllOption; see CustomOptionFunction for the
		/// trace.
		/// </summary>
		public static OptionalFunction CustomOption = new CustomOptionFunction(new byte[]
		{
			58,
			49
		}, 1855);
	}

	/// <summary>
	/// Lone-worker and man-down alert values kept behind virtual get and set methods.
	/// </summary>
	internal class ScanSettings
	{
		private List<App.Options.Channel> channels;

		private List<DigitalRedAlert> redAlerts;

		private bool loneWorkerEnabled;

		private int loneWorkerResponseTime;

		private int loneWorkerReminderTime;

		private int loneWorkerResponse;

		private bool manDownEnabled;

		private int manDownEntryDelay;

		private int manDownExitDelay;

		private int manDownPreAlertTime;

		private int manDownTriggerTilt;

		private int manDownTriggerType;


		public virtual bool GetLoneWorkerEnabled()
		{
			return this.loneWorkerEnabled;
		}

		public virtual void SetLoneWorkerEnabled(bool value)
		{
			this.loneWorkerEnabled = value;
		}

		public virtual int GetLoneWorkerResponseTime()
		{
			return this.loneWorkerResponseTime;
		}

		public virtual void SetLoneWorkerResponseTime(int value)
		{
			this.loneWorkerResponseTime = value;
		}

		public virtual int GetLoneWorkerReminderTime()
		{
			return this.loneWorkerReminderTime;
		}

		public virtual void SetLoneWorkerReminderTime(int value)
		{
			this.loneWorkerReminderTime = value;
		}

		public virtual int GetLoneWorkerResponse()
		{
			return this.loneWorkerResponse;
		}

		public virtual void SetLoneWorkerResponse(int value)
		{
			this.loneWorkerResponse = value;
		}

		public virtual bool GetManDownEnabled()
		{
			return this.manDownEnabled;
		}

		public virtual void SetManDownEnabled(bool value)
		{
			this.manDownEnabled = value;
		}

		public virtual int GetManDownEntryDelay()
		{
			return this.manDownEntryDelay;
		}

		public virtual void SetManDownEntryDelay(int value)
		{
			this.manDownEntryDelay = value;
		}

		public virtual int GetManDownExitDelay()
		{
			return this.manDownExitDelay;
		}

		public virtual void SetManDownExitDelay(int value)
		{
			this.manDownExitDelay = value;
		}

		public virtual int GetManDownPreAlertTime()
		{
			return this.manDownPreAlertTime;
		}

		public virtual void SetManDownPreAlertTime(int value)
		{
			this.manDownPreAlertTime = value;
		}

		public virtual int GetManDownTriggerTilt()
		{
			return this.manDownTriggerTilt;
		}

		public virtual void SetManDownTriggerTilt(int value)
		{
			this.manDownTriggerTilt = value;
		}

		public virtual int GetManDownTriggerType()
		{
			return this.manDownTriggerType;
		}

		public virtual void SetManDownTriggerType(int value)
		{
			this.manDownTriggerType = value;
		}

		/// <summary>
		/// The lone worker response and the man-down trigger tilt and type keep the int default of 0.
		/// </summary>
		public ScanSettings()
		{
			// These setters are virtual, so an override in a subclass runs here, before that
			// subclass's constructor body.
			this.SetLoneWorkerEnabled(false);
			this.SetLoneWorkerResponseTime(10);
			this.SetLoneWorkerReminderTime(10);
			this.SetManDownEnabled(false);
			this.SetManDownEntryDelay(10);
			this.SetManDownExitDelay(10);
			this.SetManDownPreAlertTime(5);
		}
	}
	/// <summary>
	/// GPS, tone, squelch, reporting and accessory values behind virtual accessors. Only the
	/// control center ID gets a non-default start value, 1; the flags start false, the other
	/// numbers 0 and the query command null.
	/// </summary>
	internal class GeneralSettings
	{
		private bool gpsEnabled;

		private int gpsMode;

		private int controlCenterId;

		private int keyToneLevel;

		private int squelchLevel;

		private int reportInterval;

		private string queryCommand;

		private bool recordingEnabled;

		private bool bluetoothEnabled;

		private bool bluetoothPttHold;

		private bool noiseReductionEnabled;


		public virtual bool GetGpsEnabled()
		{
			return this.gpsEnabled;
		}

		public virtual void SetGpsEnabled(bool value)
		{
			this.gpsEnabled = value;
		}

		public virtual int GetGpsMode()
		{
			return this.gpsMode;
		}

		public virtual void SetGpsMode(int value)
		{
			this.gpsMode = value;
		}

		public virtual int GetControlCenterId()
		{
			return this.controlCenterId;
		}

		public virtual void SetControlCenterId(int value)
		{
			this.controlCenterId = value;
		}

		public virtual int GetKeyToneLevel()
		{
			return this.keyToneLevel;
		}

		public virtual void SetKeyToneLevel(int value)
		{
			this.keyToneLevel = value;
		}

		public virtual int GetSquelchLevel()
		{
			return this.squelchLevel;
		}

		public virtual void SetSquelchLevel(int value)
		{
			this.squelchLevel = value;
		}

		public virtual int GetReportInterval()
		{
			return this.reportInterval;
		}

		public virtual void SetReportInterval(int value)
		{
			this.reportInterval = value;
		}

		public virtual string GetQueryCommand()
		{
			return this.queryCommand;
		}

		public virtual void SetQueryCommand(string value)
		{
			this.queryCommand = value;
		}

		public virtual bool GetRecordingEnabled()
		{
			return this.recordingEnabled;
		}

		public virtual void SetRecordingEnabled(bool value)
		{
			this.recordingEnabled = value;
		}

		public virtual bool GetBluetoothEnabled()
		{
			return this.bluetoothEnabled;
		}

		public virtual void SetBluetoothEnabled(bool value)
		{
			this.bluetoothEnabled = value;
		}

		public virtual bool GetBluetoothPttHold()
		{
			return this.bluetoothPttHold;
		}

		public virtual void SetBluetoothPttHold(bool value)
		{
			this.bluetoothPttHold = value;
		}

		public virtual bool GetNoiseReductionEnabled()
		{
			return this.noiseReductionEnabled;
		}

		public virtual void SetNoiseReductionEnabled(bool value)
		{
			this.noiseReductionEnabled = value;
		}

		public GeneralSettings()
		{
			this.SetControlCenterId(1);
		}
	}
	/// <summary>
	/// Holds channel and group totals, two arrays of channel ranges, a two-dimensional channel map
	/// and two arrays of channel entries. With no constructor, every array stays null until its
	/// setter is called. Getters return the stored array itself, so edits made through it change
	/// this table.
	/// </summary>
	internal class ZoneTable
	{
		private int channelTotal;

		private int groupTotal;

		private ChannelRange[] primaryChannels;

		private ChannelRange[] secondaryChannels;

		private int[,] channelMap;

		private ChannelInfo[] primaryEntries;

		private ChannelInfo[] secondaryEntries;


		public virtual int GetChannelTotal()
		{
			return this.channelTotal;
		}

		public virtual void SetChannelTotal(int value)
		{
			this.channelTotal = value;
		}

		public virtual int GetGroupTotal()
		{
			return this.groupTotal;
		}

		public virtual void SetGroupTotal(int value)
		{
			this.groupTotal = value;
		}

		public virtual ChannelRange[] GetPrimaryChannels()
		{
			return this.primaryChannels;
		}

		public virtual void SetPrimaryChannels(ChannelRange[] value)
		{
			this.primaryChannels = value;
		}

		public virtual ChannelRange[] GetSecondaryChannels()
		{
			return this.secondaryChannels;
		}

		public virtual void SetSecondaryChannels(ChannelRange[] value)
		{
			this.secondaryChannels = value;
		}

		public virtual int[,] GetChannelMap()
		{
			return this.channelMap;
		}

		public virtual void SetChannelMap(int[,] value)
		{
			this.channelMap = value;
		}

		public virtual ChannelInfo[] GetPrimaryEntries()
		{
			return this.primaryEntries;
		}

		public virtual void SetPrimaryEntries(ChannelInfo[] value)
		{
			this.primaryEntries = value;
		}

		public virtual ChannelInfo[] GetSecondaryEntries()
		{
			return this.secondaryEntries;
		}

		public virtual void SetSecondaryEntries(ChannelInfo[] value)
		{
			this.secondaryEntries = value;
		}
	}
	/// <summary>
	/// Pairs a key code with a label; the setters are private, so both are fixed at construction.
	/// </summary>
	internal class KeyBinding
	{
		public static int MaxKeyCode = 255;

		private int keyCode;

		private string keyLabel;

		public int GetKeyCode()
		{
			return this.keyCode;
		}

		private void SetKeyCode(int value)
		{
			this.keyCode = value;
		}

		public string GetKeyLabel()
		{
			return this.keyLabel;
		}

		private void SetKeyLabel(string value)
		{
			this.keyLabel = value;
		}

		public KeyBinding(int keyCode, string keyLabel)
		{
			this.SetKeyCode(keyCode);
			this.SetKeyLabel(keyLabel);
		}
	}
}
namespace RENDARENProject.BaseClass.Datas
{
	/// <summary>
	/// An ID and a name that cannot change after construction, because both setters are private.
	/// </summary>
	internal class ButtonOpreation
	{
		public int ID
		{
			get
			{
				return this.id;
			}
			private set
			{
				this.id = value;
			}
		}


		public string Name
		{
			get
			{
				return this.name;
			}
			private set
			{
				this.name = value;
			}
		}


		public ButtonOpreation(int id, string name)
		{
			this.ID = id;
			this.Name = name;
		}

		private int id;

		private string name;
	}
}
namespace Alerts
{
	/// <summary>
	/// Start and end of a range as two ints; no relation between them is enforced here.
	/// </summary>
	internal class ChannelRange
	{
		private int rangeStart;

		private int rangeEnd;

		public int GetRangeStart()
		{
			return this.rangeStart;
		}

		public void SetRangeStart(int value)
		{
			this.rangeStart = value;
		}

		public int GetRangeEnd()
		{
			return this.rangeEnd;
		}

		public void SetRangeEnd(int value)
		{
			this.rangeEnd = value;
		}
	}
	/// <summary>
	/// Index, direction, power and mode of one channel entry.
	/// </summary>
	internal class ChannelInfo
	{
		private int channelIndex;

		private Direction channelType;

		private int channelPower;

		private Severity channelMode;

		public int GetChannelIndex()
		{
			return this.channelIndex;
		}

		public void SetChannelIndex(int value)
		{
			this.channelIndex = value;
		}

		public Direction GetChannelType()
		{
			return this.channelType;
		}

		public void SetChannelType(Direction value)
		{
			this.channelType = value;
		}

		public int GetChannelPower()
		{
			return this.channelPower;
		}

		public void SetChannelPower(int value)
		{
			this.channelPower = value;
		}

		public Severity GetChannelMode()
		{
			return this.channelMode;
		}

		public void SetChannelMode(Severity value)
		{
			this.channelMode = value;
		}

		/// <summary>
		/// Fills the index with Address.MaxId(), the power with ShortMessage.InvaildID and the type
		/// with Receive. Neither constructor sets channelMode, so it stays at default(Severity).
		/// </summary>
		public ChannelInfo()
		{
			this.channelIndex = Address.MaxId();
			this.channelType = Direction.Receive;
			this.channelPower = ShortMessage.InvaildID;
		}

		public ChannelInfo(int index, Direction type, int power)
		{
			this.channelIndex = index;
			this.channelType = type;
			this.channelPower = power;
		}
	}
}
