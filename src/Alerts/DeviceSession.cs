/*
 * Holds the state of one device connection as an abstract base: a measurement step and twenty-one
 * configuration sections, plus two notification lists that callers can subscribe to. Each section
 * is kept in a private field behind a virtual getter and setter. The base class never reads or
 * checks a stored section itself, so whatever a setter is given, including null, is what the
 * matching getter returns. Subclasses supply connecting, disconnecting, session matching, and
 * building a session from ranges and raw bytes through WithSettings.
 */
using App.Options;
using System;
using System.Windows.Forms;
using RENDARENProject.BaseClass.Datas;

namespace Alerts
{
	/// <summary>
	/// No constructor is declared, so every field stays null until its setter runs.
	/// </summary>
	internal abstract class DeviceSession
	{
		protected const int MaxLength = 16;

		/// <summary>
		/// The step is the only field with a protected setter. Outside code can read it through
		/// GetStep, but only a subclass can replace it.
		/// </summary>
		private MeasurementStep step;

		private ModelSettings profile;

		private ColumnFormat header;

		private ZoneTable zoneTable;

		private GeneralSettings generalSettings;

		private MessageBank messageBank;

		private FeatureSettings featureSettings;

		private ChannelProfile channelProfile;

		private ScanSettings scanSettings;

		private AddressCollection addresses;

		private AddressGroupCollection addressGroups;

		private FlagHolder flagHolder;

		/// <summary>
		/// The three key lists share one type, EncryptDataList, and are kept apart only by the
		/// field they sit in. Passing a list to the wrong setter compiles and is stored without
		/// complaint.
		/// </summary>
		private EncryptDataList basicKeys;

		private EncryptDataList arc4Keys;

		private EncryptDataList aesKeys;

		private RxGroupCollection rxGroups;

		private ZoneCollection zones;

		private ListOptions listOptions;

		private EntryCollection scanLists;

		private ClockOptions clockOptions;

		private ScanOptions scanOptions;

		private RoamChannelList roamChannels;

		/// <summary>
		/// Invocation lists for the two notifications, where null means no subscriber. They change
		/// only through the Add and Remove methods below, which publish a newly combined delegate
		/// rather than editing the existing one.
		/// </summary>
		private MethodInvoker finished;

		private MethodInvoker updated;

		public abstract bool MatchesSession(DeviceSession other);

		public abstract void Connect();

		public abstract void Disconnect();

		public virtual MeasurementStep GetStep()
		{
			return this.step;
		}

		internal virtual ModelSettings GetProfile()
		{
			return this.profile;
		}

		internal virtual ColumnFormat GetHeader()
		{
			return this.header;
		}

		internal virtual ZoneTable GetZoneTable()
		{
			return this.zoneTable;
		}

		internal virtual GeneralSettings GetGeneralSettings()
		{
			return this.generalSettings;
		}

		internal virtual MessageBank GetMessageBank()
		{
			return this.messageBank;
		}

		internal virtual FeatureSettings GetFeatureSettings()
		{
			return this.featureSettings;
		}

		internal virtual ChannelProfile GetChannelProfile()
		{
			return this.channelProfile;
		}

		internal virtual ScanSettings GetScanSettings()
		{
			return this.scanSettings;
		}

		public virtual AddressCollection GetAddresses()
		{
			return this.addresses;
		}

		public virtual AddressGroupCollection GetAddressGroups()
		{
			return this.addressGroups;
		}

		internal virtual FlagHolder GetFlagHolder()
		{
			return this.flagHolder;
		}

		internal virtual EncryptDataList GetBasicKeys()
		{
			return this.basicKeys;
		}

		internal virtual EncryptDataList GetArc4Keys()
		{
			return this.arc4Keys;
		}

		internal virtual EncryptDataList GetAesKeys()
		{
			return this.aesKeys;
		}

		internal virtual RxGroupCollection GetRxGroups()
		{
			return this.rxGroups;
		}

		internal virtual ZoneCollection GetZones()
		{
			return this.zones;
		}

		internal virtual ListOptions GetListOptions()
		{
			return this.listOptions;
		}

		internal virtual EntryCollection GetScanLists()
		{
			return this.scanLists;
		}

		internal virtual ClockOptions GetClockOptions()
		{
			return this.clockOptions;
		}

		internal virtual ScanOptions GetScanOptions()
		{
			return this.scanOptions;
		}

		internal virtual RoamChannelList GetRoamChannels()
		{
			return this.roamChannels;
		}

		/// <summary>
		/// A subclass returns a session built from the given ranges and raw bytes. Whether that is
		/// this instance or a new one is up to the subclass.
		/// </summary>
		internal abstract DeviceSession WithSettings(VoltageRange[] ranges, byte[] data);

		protected virtual void SetStep(MeasurementStep e)
		{
			this.step = e;
		}

		internal virtual void SetProfile(ModelSettings e)
		{
			this.profile = e;
		}

		internal virtual void SetHeader(ColumnFormat e)
		{
			this.header = e;
		}

		internal virtual void SetZoneTable(ZoneTable e)
		{
			this.zoneTable = e;
		}

		internal virtual void SetGeneralSettings(GeneralSettings e)
		{
			this.generalSettings = e;
		}

		internal virtual void SetMessageBank(MessageBank e)
		{
			this.messageBank = e;
		}

		internal virtual void SetFeatureSettings(FeatureSettings e)
		{
			this.featureSettings = e;
		}

		internal virtual void SetChannelProfile(ChannelProfile e)
		{
			this.channelProfile = e;
		}

		internal virtual void SetScanSettings(ScanSettings e)
		{
			this.scanSettings = e;
		}

		public virtual void SetAddresses(AddressCollection e)
		{
			this.addresses = e;
		}

		public virtual void SetAddressGroups(AddressGroupCollection e)
		{
			this.addressGroups = e;
		}

		internal virtual void SetFlagHolder(FlagHolder e)
		{
			this.flagHolder = e;
		}

		internal virtual void SetBasicKeys(EncryptDataList e)
		{
			this.basicKeys = e;
		}

		internal virtual void SetArc4Keys(EncryptDataList e)
		{
			this.arc4Keys = e;
		}

		internal virtual void SetAesKeys(EncryptDataList e)
		{
			this.aesKeys = e;
		}

		internal virtual void SetRxGroups(RxGroupCollection e)
		{
			this.rxGroups = e;
		}

		internal virtual void SetZones(ZoneCollection e)
		{
			this.zones = e;
		}

		internal virtual void SetListOptions(ListOptions e)
		{
			this.listOptions = e;
		}

		internal virtual void SetScanLists(EntryCollection e)
		{
			this.scanLists = e;
		}

		internal virtual void SetClockOptions(ClockOptions e)
		{
			this.clockOptions = e;
		}

		internal virtual void SetScanOptions(ScanOptions e)
		{
			this.scanOptions = e;
		}

		internal virtual void SetRoamChannels(RoamChannelList e)
		{
			this.roamChannels = e;
		}

		/// <summary>
		/// Runs every handler in the finished list on the calling thread, in subscription order. A
		/// handler that throws stops the rest, and the exception reaches the caller.
		/// </summary>
		protected void RaiseFinished()
		{
			if (this.finished != null)
			{
				this.finished();
			}
		}

		public void AddFinished(MethodInvoker e)
		{
			// Lock-free subscribe: read the current list, build a combined copy, and publish it
			// only if the field still holds what was read.
			MethodInvoker methodInvoker = this.finished;
			MethodInvoker methodInvoker2;
			do
			{
				methodInvoker2 = methodInvoker;
				MethodInvoker value = (MethodInvoker)Delegate.Combine(methodInvoker2, e);
				// CompareExchange returns the value it found. If another thread published a list
				// after the read, that value differs from methodInvoker2, so the loop retries from
				// it. For example, with A subscribed, two threads adding B and C at once end with
				// both added rather than one lost.
				methodInvoker = System.Threading.Interlocked.CompareExchange<MethodInvoker>(ref this.finished, value, methodInvoker2);
			}
			while (methodInvoker != methodInvoker2);
		}

		public void RemoveFinished(MethodInvoker e)
		{
			MethodInvoker methodInvoker = this.finished;
			MethodInvoker methodInvoker2;
			do
			{
				methodInvoker2 = methodInvoker;
				// Delegate.Remove drops the last occurrence of e. If e was never added the list is
				// unchanged, and removing the only handler leaves null.
				MethodInvoker value = (MethodInvoker)Delegate.Remove(methodInvoker2, e);
				methodInvoker = System.Threading.Interlocked.CompareExchange<MethodInvoker>(ref this.finished, value, methodInvoker2);
			}
			while (methodInvoker != methodInvoker2);
		}

		/// <summary>
		/// Unlike RaiseFinished this is public, so code outside the class hierarchy can fire the
		/// updated notification.
		/// </summary>
		public void RaiseUpdated()
		{
			if (this.updated != null)
			{
				this.updated();
			}
		}

		public void AddUpdated(MethodInvoker e)
		{
			MethodInvoker methodInvoker = this.updated;
			MethodInvoker methodInvoker2;
			do
			{
				methodInvoker2 = methodInvoker;
				MethodInvoker value = (MethodInvoker)Delegate.Combine(methodInvoker2, e);
				methodInvoker = System.Threading.Interlocked.CompareExchange<MethodInvoker>(ref this.updated, value, methodInvoker2);
			}
			while (methodInvoker != methodInvoker2);
		}

		public void RemoveUpdated(MethodInvoker e)
		{
			MethodInvoker methodInvoker = this.updated;
			MethodInvoker methodInvoker2;
			do
			{
				methodInvoker2 = methodInvoker;
				MethodInvoker value = (MethodInvoker)Delegate.Remove(methodInvoker2, e);
				methodInvoker = System.Threading.Interlocked.CompareExchange<MethodInvoker>(ref this.updated, value, methodInvoker2);
			}
			while (methodInvoker != methodInvoker2);
		}
	}
}
