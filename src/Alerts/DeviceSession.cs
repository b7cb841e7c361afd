using App.Options;
using System;
using System.Windows.Forms;
using RENDARENProject.BaseClass.Datas;

namespace Alerts
{
	/// <summary>
	/// Holds one device's configuration sections and the finished and updated notifications;
	/// subclasses connect, disconnect and rebuild themselves with new ranges and data.
	/// </summary>
	internal abstract class DeviceSession
	{
		/// <summary>
		/// Upper length limit shared by subclasses.
		/// </summary>
		protected const int MaxLength = 16;

		private MeasurementStep step;

		private ModelSettings profile;

		private ColumnFormat header;

		private ZoneTable sensor;

		private GeneralSettings reader;

		private MessageBank table;

		private FeatureSettings filter;

		private ChannelProfile unit;

		private ScanSettings channel;

		private AddressCollection addresses;

		private AddressGroupCollection addressGroups;

		private FlagHolder gauge;

		private EncryptDataList upperLimit;

		private EncryptDataList lowerLimit;

		private EncryptDataList marginLimit;

		private RxGroupCollection marker;

		private ZoneCollection buffer;

		private ListOptions scale;

		private EntryCollection cursor;

		private ClockOptions trace;

		private ScanOptions mask;

		private RoamChannelList pattern;

		/// <summary>
		/// Both notifications hold zero or more handlers; null means nobody is subscribed.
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

		internal virtual ZoneTable GetSensor()
		{
			return this.sensor;
		}

		internal virtual GeneralSettings GetReader()
		{
			return this.reader;
		}

		internal virtual MessageBank GetTable()
		{
			return this.table;
		}

		internal virtual FeatureSettings GetFilter()
		{
			return this.filter;
		}

		internal virtual ChannelProfile GetUnit()
		{
			return this.unit;
		}

		internal virtual ScanSettings GetChannel()
		{
			return this.channel;
		}

		public virtual AddressCollection GetAddresses()
		{
			return this.addresses;
		}

		public virtual AddressGroupCollection GetAddressGroups()
		{
			return this.addressGroups;
		}

		internal virtual FlagHolder GetGauge()
		{
			return this.gauge;
		}

		internal virtual EncryptDataList GetUpperLimit()
		{
			return this.upperLimit;
		}

		internal virtual EncryptDataList GetLowerLimit()
		{
			return this.lowerLimit;
		}

		internal virtual EncryptDataList GetMarginLimit()
		{
			return this.marginLimit;
		}

		internal virtual RxGroupCollection GetMarker()
		{
			return this.marker;
		}

		internal virtual ZoneCollection GetBuffer()
		{
			return this.buffer;
		}

		internal virtual ListOptions GetScale()
		{
			return this.scale;
		}

		internal virtual EntryCollection GetCursor()
		{
			return this.cursor;
		}

		internal virtual ClockOptions GetTrace()
		{
			return this.trace;
		}

		internal virtual ScanOptions GetMask()
		{
			return this.mask;
		}

		internal virtual RoamChannelList GetPattern()
		{
			return this.pattern;
		}

		/// <summary>
		/// Returns a session built from the given ranges and raw data; this base class does not
		/// fill the sections itself.
		/// </summary>
		internal abstract DeviceSession WithSettings(VoltageRange[] ranges, byte[] data);

		/// <summary>
		/// Protected, so only subclasses can attach a step, unlike the other sections.
		/// </summary>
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

		internal virtual void SetSensor(ZoneTable e)
		{
			this.sensor = e;
		}

		internal virtual void SetReader(GeneralSettings e)
		{
			this.reader = e;
		}

		internal virtual void SetTable(MessageBank e)
		{
			this.table = e;
		}

		internal virtual void SetFilter(FeatureSettings e)
		{
			this.filter = e;
		}

		internal virtual void SetUnit(ChannelProfile e)
		{
			this.unit = e;
		}

		internal virtual void SetChannel(ScanSettings e)
		{
			this.channel = e;
		}

		public virtual void SetAddresses(AddressCollection e)
		{
			this.addresses = e;
		}

		public virtual void SetAddressGroups(AddressGroupCollection e)
		{
			this.addressGroups = e;
		}

		internal virtual void SetGauge(FlagHolder e)
		{
			this.gauge = e;
		}

		internal virtual void SetUpperLimit(EncryptDataList e)
		{
			this.upperLimit = e;
		}

		internal virtual void SetLowerLimit(EncryptDataList e)
		{
			this.lowerLimit = e;
		}

		internal virtual void SetMarginLimit(EncryptDataList e)
		{
			this.marginLimit = e;
		}

		internal virtual void SetMarker(RxGroupCollection e)
		{
			this.marker = e;
		}

		internal virtual void SetBuffer(ZoneCollection e)
		{
			this.buffer = e;
		}

		internal virtual void SetScale(ListOptions e)
		{
			this.scale = e;
		}

		internal virtual void SetCursor(EntryCollection e)
		{
			this.cursor = e;
		}

		internal virtual void SetTrace(ClockOptions e)
		{
			this.trace = e;
		}

		internal virtual void SetMask(ScanOptions e)
		{
			this.mask = e;
		}

		internal virtual void SetPattern(RoamChannelList e)
		{
			this.pattern = e;
		}

		/// <summary>
		/// Handlers run on the calling thread. The field is read twice, so a handler removed on
		/// another thread in between can leave it null at the call.
		/// </summary>
		protected void RaiseFinished()
		{
			if (this.finished != null)
			{
				this.finished();
			}
		}

		/// <summary>
		/// Same compare-and-swap retry loop as the selection-changed handler, so adding from
		/// several threads loses no subscriber.
		/// </summary>
		public void AddFinished(MethodInvoker e)
		{
			MethodInvoker methodInvoker = this.finished;
			MethodInvoker methodInvoker2;
			do
			{
				methodInvoker2 = methodInvoker;
				MethodInvoker value = (MethodInvoker)Delegate.Combine(methodInvoker2, e);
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
				MethodInvoker value = (MethodInvoker)Delegate.Remove(methodInvoker2, e);
				methodInvoker = System.Threading.Interlocked.CompareExchange<MethodInvoker>(ref this.finished, value, methodInvoker2);
			}
			while (methodInvoker != methodInvoker2);
		}

		/// <summary>
		/// Public, unlike RaiseFinished, so code outside the session can signal an update.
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
