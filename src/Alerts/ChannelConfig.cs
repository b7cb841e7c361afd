/*
 * Holds one channel's settings in private fields, each read and written through a pair of
 * same-named methods: a getter with no arguments and a one-argument setter. Source(value) is the
 * only setter that does more than store its value. Attaching the channel to a ChannelCollection
 * pulls RxFrequency and TxFrequency inside the limits of the object that OwnerZones() returns. It
 * uses IsInBandPlan and NearestInBandPlan when Bounded is true, and the default band plan's
 * MinValue..MaxValue when it is false. ActiveCategory and ActiveDetail walk up from the collection
 * to its owning Zone and that zone's ZoneCollection. The constructor fills defaults, Detach
 * removes the channel from its collection, and Clone builds an unattached copy through the
 * constructor and then copies a subset of fields.
 */
using App.Options;
using System;
using System.Windows.Forms;
namespace Alerts
{
	/// <summary>
	/// A settings holder that belongs to at most one ChannelCollection at a time, through the
	/// source field. Bounded and the two frequencies interact with that attachment. The other
	/// accessors are plain storage with no checks or links between them.
	/// </summary>
	internal class ChannelConfig : ICloneable
	{
		/// <summary>
		/// The collection this channel is attached to, or null when it is detached. In this class
		/// it is written only through Source(value), which also clamps the frequencies, and Detach
		/// clears it by passing null.
		/// </summary>
		private ChannelCollection source;

		/// <summary>
		/// Defaults to false. A channel whose Bounded was never set is therefore clamped to the
		/// default band plan's MinValue..MaxValue when it is attached, and IsInBandPlan is not
		/// used.
		/// </summary>
		private bool bounded;

		private Anchor kind;

		/// <summary>
		/// The constructor never sets this, so it starts at 0. Clone sets the copy's Priority to 0
		/// rather than copying it.
		/// </summary>
		private int priority;

		private string label;

		private int minLevel;

		/// <summary>
		/// Starts at ScanChannel.GetInvalidId() rather than 0 because the constructor sets it.
		/// Clone copies it.
		/// </summary>
		private int maxLevel;

		private bool isAutoScan;

		private bool hasOptionBoard;

		private bool allowsTalkaround;

		private bool isSelected;

		private bool isReceiveOnly;

		private int talkaroundFlag;

		private int squelchLevel;

		/// <summary>
		/// Starts at 0. This class changes it on its own only inside Source(value), and compares it
		/// there with limits cast to decimal.
		/// </summary>
		private decimal rxFrequency;

		private int rxReferenceFrequency;

		private bool isEmergencyAlarmIndication;

		private bool isEmergencyAlarmAck;

		private bool isEmergencyCallIndication;

		/// <summary>
		/// Clamped separately from rxFrequency, so after attaching, the two can sit at different
		/// ends of the allowed range.
		/// </summary>
		private decimal txFrequency;

		private int txReferenceFrequency;

		private int powerLevel;

		private int admitCriteria;

		private int timeout;

		private int totRekeyDelay;

		private int colorCode;

		private bool isArs;

		private bool isSingleFrequencyRepeater;

		private bool isDuplex;

		private bool isPriorityInterrupt;

		private bool isDualSlotDirectMode;

		private bool isDirectMode;

		private int timeSlot;

		private int pseudoTrunkTxSlot;

		private int voicePriority;

		private int slotAlign;

		private bool isAutoRoam;

		private bool isIpSiteConnect;

		private bool isOpen;

		private int rxGroupListId;

		private int defaultContactId;

		private int emergencySystemId;

		private int gpsRevertChannelId;

		private bool isConfirmedPrivateCall;

		private bool isUnconfirmedPrivateMessage;

		private bool isEncrypted;

		private int encryptAlgorithm;

		private bool isEncryptEncode;

		private bool isEncryptDecode;

		private bool isEncryptSms;

		private int encryptKeyId;

		private int bandwidth;

		private int emphasis;

		private bool isScrambler;

		private int scramblerFrequency;

		private bool isCompander;

		private int beatShift;

		private int busyChannelLockout;

		private string decodeCode;

		private int rxSignalingSystemId;

		private int voiceRule;

		private bool isDataPl;

		private int tailTone;

		private string encodeCode;

		private int txSignalingSystemId;

		private bool isTailElimination;

		private int plosive;

		/// <summary>
		/// Returns the stored collection and has no side effects. ActiveCategory and Detach read
		/// the attachment through this getter.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public ChannelCollection Source()
		{
			return this.source;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void Source(ChannelCollection value)
		{
			// Assigning a collection pulls both RxFrequency and TxFrequency into the owning zone's range, so
			// the order matters: set Bounded, RxFrequency and TxFrequency before attaching, or the values
			// will be adjusted against whatever Bounded is at this moment. Assigning null, or a
			// collection with no owner zones, stores the reference and changes nothing else.
			this.source = value;
			// Both guards are needed because every check below dereferences OwnerZones().
			// OwnerZones() is called again for each check, so each comparison uses whatever it
			// returns at that moment.
			if (this.source != null && this.source.OwnerZones() != null)
			{
				// Bounded is read at the moment of attaching, so it has to be set before
				// Source(value) is called. Changing Bounded afterwards does not change which
				// branch already ran.
				if (this.Bounded())
				{
					// A frequency that IsInBandPlan accepts is kept as it is. Otherwise it is
					// replaced by whatever NearestInBandPlan returns for it. RxFrequency(value) is
					// virtual, so an override in a subclass also runs here.
					if (!this.source.OwnerZones().IsInBandPlan(this.RxFrequency()))
					{
						this.RxFrequency(this.source.OwnerZones().NearestInBandPlan(this.RxFrequency()));
					}
					// Tx is tested after Rx and on its own, so one of them can be moved while the
					// other stays where it was.
					if (!this.source.OwnerZones().IsInBandPlan(this.TxFrequency()))
					{
						this.TxFrequency(this.source.OwnerZones().NearestInBandPlan(this.TxFrequency()));
						// Nothing follows this branch, so this return only ends the method early.
						// It does not skip any check on RxFrequency.
						return;
					}
				}
				else
				{
					// When Bounded is false, MaxValue acts as the upper limit and MinValue as the lower.
					// For example, with MinValue = 400 and MaxValue = 470, an RxFrequency of 480 becomes 470,
					// 350 becomes 400, and 430 is unchanged. The values are cast to decimal so the
					// comparison uses the same type as RxFrequency.
					if (this.RxFrequency() > (decimal)this.source.OwnerZones().DefaultBandPlan().MaxValue)
					{
						// The if/else-if pair applies at most one bound to RxFrequency. A value
						// exactly equal to MaxValue or MinValue passes both tests unchanged.
						this.RxFrequency((decimal)this.source.OwnerZones().DefaultBandPlan().MaxValue);
					}
					else if (this.RxFrequency() < (decimal)this.source.OwnerZones().DefaultBandPlan().MinValue)
					{
						// Worked case for a newly constructed channel, whose RxFrequency is 0:
						// with MinValue = 400 and MaxValue = 470, the upper test fails, this one
						// holds, and RxFrequency becomes 400.
						this.RxFrequency((decimal)this.source.OwnerZones().DefaultBandPlan().MinValue);
					}
					// TxFrequency is clamped separately from RxFrequency, so the two may end up at different
					// edges. Once TxFrequency is lowered to MaxValue it cannot also be under MinValue,
					// provided MinValue <= MaxValue, so the lower check is skipped.
					if (this.TxFrequency() > (decimal)this.source.OwnerZones().DefaultBandPlan().MaxValue)
					{
						this.TxFrequency((decimal)this.source.OwnerZones().DefaultBandPlan().MaxValue);
						return;
					}
					// Worked case with MinValue = 400 and MaxValue = 470: a TxFrequency of 0 skips
					// the upper test, reaches here and becomes 400, while 455 passes both tests
					// and is kept.
					if (this.TxFrequency() < (decimal)this.source.OwnerZones().DefaultBandPlan().MinValue)
					{
						this.TxFrequency((decimal)this.source.OwnerZones().DefaultBandPlan().MinValue);
					}
				}
			}
		}
		/// <summary>
		/// Returns the Zone from Source().Owner(), or null when the channel is detached. If Owner()
		/// itself returns null, that null is returned unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public Zone ActiveCategory()
		{
			if (this.Source() == null)
			{
				return null;
			}
			return this.Source().Owner();
		}
		/// <summary>
		/// Goes one step past ActiveCategory and returns the owning zone's Collection(). It returns
		/// null when there is no source or no owner. ActiveCategory is called twice, so the chain
		/// is walked again to produce the return value.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public ZoneCollection ActiveDetail()
		{
			if (this.ActiveCategory() == null)
			{
				return null;
			}
			return this.ActiveCategory().Collection();
		}
		/// <summary>
		/// This flag chooses how Source(value) clamps: the band-plan lookup when true, and the
		/// fixed MinValue..MaxValue range when false. Changing it later does not re-clamp the current
		/// values; that only happens on the next Source assignment.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public bool Bounded()
		{
			return this.bounded;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void Bounded(bool value)
		{
			this.bounded = value;
		}
		/// <summary>
		/// Kind and all the accessors below are virtual. The constructor, Clone and Source(value)
		/// all go through these overridable methods, so a subclass override takes part in
		/// defaulting, copying and clamping.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public virtual Anchor Kind()
		{
			return this.kind;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Kind(Anchor value)
		{
			this.kind = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Priority()
		{
			return this.priority;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Priority(int value)
		{
			this.priority = value;
		}
		/// <summary>
		/// MaxCode and the two reserved values are static and need no instance. ReservedCodeA
		/// equals MaxCode - 1 and ReservedCodeB equals MaxCode - 2.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public static int MaxCode()
		{
			return 65535;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public static int ReservedCodeA()
		{
			return 65534;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public static int ReservedCodeB()
		{
			return 65533;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual string Label()
		{
			return this.label;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Label(string value)
		{
			this.label = value;
		}
		/// <summary>
		/// No check ties MinLevel to MaxLevel. Either one can be set to any int, including a value
		/// on the wrong side of the other.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int MinLevel()
		{
			return this.minLevel;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void MinLevel(int value)
		{
			this.minLevel = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int MaxLevel()
		{
			return this.maxLevel;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void MaxLevel(int value)
		{
			this.maxLevel = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsAutoScan()
		{
			return this.isAutoScan;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsAutoScan(bool value)
		{
			this.isAutoScan = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool HasOptionBoard()
		{
			return this.hasOptionBoard;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void HasOptionBoard(bool value)
		{
			this.hasOptionBoard = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool AllowsTalkaround()
		{
			return this.allowsTalkaround;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void AllowsTalkaround(bool value)
		{
			this.allowsTalkaround = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsSelected()
		{
			return this.isSelected;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsSelected(bool value)
		{
			this.isSelected = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsReceiveOnly()
		{
			return this.isReceiveOnly;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsReceiveOnly(bool value)
		{
			this.isReceiveOnly = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int TalkaroundFlag()
		{
			return this.talkaroundFlag;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void TalkaroundFlag(int value)
		{
			this.talkaroundFlag = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int SquelchLevel()
		{
			return this.squelchLevel;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void SquelchLevel(int value)
		{
			this.squelchLevel = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual decimal RxFrequency()
		{
			return this.rxFrequency;
		}
		/// <summary>
		/// Stores the value with no band-plan check. Clamping happens only inside Source(value), so
		/// a channel that is already attached keeps an out-of-range value until Source is assigned
		/// again.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void RxFrequency(decimal value)
		{
			this.rxFrequency = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int RxReferenceFrequency()
		{
			return this.rxReferenceFrequency;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void RxReferenceFrequency(int value)
		{
			this.rxReferenceFrequency = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsEmergencyAlarmIndication()
		{
			return this.isEmergencyAlarmIndication;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsEmergencyAlarmIndication(bool value)
		{
			this.isEmergencyAlarmIndication = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsEmergencyAlarmAck()
		{
			return this.isEmergencyAlarmAck;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsEmergencyAlarmAck(bool value)
		{
			this.isEmergencyAlarmAck = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsEmergencyCallIndication()
		{
			return this.isEmergencyCallIndication;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsEmergencyCallIndication(bool value)
		{
			this.isEmergencyCallIndication = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual decimal TxFrequency()
		{
			return this.txFrequency;
		}
		/// <summary>
		/// Same as RxFrequency(value): the value is stored without checks, and only a later Source
		/// assignment pulls it into range.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void TxFrequency(decimal value)
		{
			this.txFrequency = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int TxReferenceFrequency()
		{
			return this.txReferenceFrequency;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void TxReferenceFrequency(int value)
		{
			this.txReferenceFrequency = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int PowerLevel()
		{
			return this.powerLevel;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void PowerLevel(int value)
		{
			this.powerLevel = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int AdmitCriteria()
		{
			return this.admitCriteria;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void AdmitCriteria(int value)
		{
			this.admitCriteria = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Timeout()
		{
			return this.timeout;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Timeout(int value)
		{
			this.timeout = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int TotRekeyDelay()
		{
			return this.totRekeyDelay;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void TotRekeyDelay(int value)
		{
			this.totRekeyDelay = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int ColorCode()
		{
			return this.colorCode;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void ColorCode(int value)
		{
			this.colorCode = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsArs()
		{
			return this.isArs;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsArs(bool value)
		{
			this.isArs = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsSingleFrequencyRepeater()
		{
			return this.isSingleFrequencyRepeater;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsSingleFrequencyRepeater(bool value)
		{
			this.isSingleFrequencyRepeater = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsDuplex()
		{
			return this.isDuplex;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsDuplex(bool value)
		{
			this.isDuplex = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsPriorityInterrupt()
		{
			return this.isPriorityInterrupt;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsPriorityInterrupt(bool value)
		{
			this.isPriorityInterrupt = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsDualSlotDirectMode()
		{
			return this.isDualSlotDirectMode;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsDualSlotDirectMode(bool value)
		{
			this.isDualSlotDirectMode = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsDirectMode()
		{
			return this.isDirectMode;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsDirectMode(bool value)
		{
			this.isDirectMode = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int TimeSlot()
		{
			return this.timeSlot;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void TimeSlot(int value)
		{
			this.timeSlot = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int PseudoTrunkTxSlot()
		{
			return this.pseudoTrunkTxSlot;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void PseudoTrunkTxSlot(int value)
		{
			this.pseudoTrunkTxSlot = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int VoicePriority()
		{
			return this.voicePriority;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void VoicePriority(int value)
		{
			this.voicePriority = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int SlotAlign()
		{
			return this.slotAlign;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void SlotAlign(int value)
		{
			this.slotAlign = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsAutoRoam()
		{
			return this.isAutoRoam;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsAutoRoam(bool value)
		{
			this.isAutoRoam = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsIpSiteConnect()
		{
			return this.isIpSiteConnect;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsIpSiteConnect(bool value)
		{
			this.isIpSiteConnect = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsOpen()
		{
			return this.isOpen;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsOpen(bool value)
		{
			this.isOpen = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int RxGroupListId()
		{
			return this.rxGroupListId;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void RxGroupListId(int value)
		{
			this.rxGroupListId = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int DefaultContactId()
		{
			return this.defaultContactId;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void DefaultContactId(int value)
		{
			this.defaultContactId = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int EmergencySystemId()
		{
			return this.emergencySystemId;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void EmergencySystemId(int value)
		{
			this.emergencySystemId = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int GpsRevertChannelId()
		{
			return this.gpsRevertChannelId;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void GpsRevertChannelId(int value)
		{
			this.gpsRevertChannelId = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsConfirmedPrivateCall()
		{
			return this.isConfirmedPrivateCall;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsConfirmedPrivateCall(bool value)
		{
			this.isConfirmedPrivateCall = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsUnconfirmedPrivateMessage()
		{
			return this.isUnconfirmedPrivateMessage;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsUnconfirmedPrivateMessage(bool value)
		{
			this.isUnconfirmedPrivateMessage = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsEncrypted()
		{
			return this.isEncrypted;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsEncrypted(bool value)
		{
			this.isEncrypted = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int EncryptAlgorithm()
		{
			return this.encryptAlgorithm;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void EncryptAlgorithm(int value)
		{
			this.encryptAlgorithm = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsEncryptEncode()
		{
			return this.isEncryptEncode;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsEncryptEncode(bool value)
		{
			this.isEncryptEncode = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsEncryptDecode()
		{
			return this.isEncryptDecode;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsEncryptDecode(bool value)
		{
			this.isEncryptDecode = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsEncryptSms()
		{
			return this.isEncryptSms;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsEncryptSms(bool value)
		{
			this.isEncryptSms = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int EncryptKeyId()
		{
			return this.encryptKeyId;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void EncryptKeyId(int value)
		{
			this.encryptKeyId = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Bandwidth()
		{
			return this.bandwidth;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Bandwidth(int value)
		{
			this.bandwidth = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Emphasis()
		{
			return this.emphasis;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Emphasis(int value)
		{
			this.emphasis = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsScrambler()
		{
			return this.isScrambler;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsScrambler(bool value)
		{
			this.isScrambler = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int ScramblerFrequency()
		{
			return this.scramblerFrequency;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void ScramblerFrequency(int value)
		{
			this.scramblerFrequency = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsCompander()
		{
			return this.isCompander;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsCompander(bool value)
		{
			this.isCompander = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int BeatShift()
		{
			return this.beatShift;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void BeatShift(int value)
		{
			this.beatShift = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int BusyChannelLockout()
		{
			return this.busyChannelLockout;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void BusyChannelLockout(int value)
		{
			this.busyChannelLockout = value;
		}
		/// <summary>
		/// The code is held as text. The constructor starts it at "None", and nothing in this class
		/// parses or validates what is stored.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public virtual string DecodeCode()
		{
			return this.decodeCode;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void DecodeCode(string value)
		{
			this.decodeCode = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int RxSignalingSystemId()
		{
			return this.rxSignalingSystemId;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void RxSignalingSystemId(int value)
		{
			this.rxSignalingSystemId = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int VoiceRule()
		{
			return this.voiceRule;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void VoiceRule(int value)
		{
			this.voiceRule = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsDataPl()
		{
			return this.isDataPl;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsDataPl(bool value)
		{
			this.isDataPl = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int TailTone()
		{
			return this.tailTone;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void TailTone(int value)
		{
			this.tailTone = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual string EncodeCode()
		{
			return this.encodeCode;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void EncodeCode(string value)
		{
			this.encodeCode = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int TxSignalingSystemId()
		{
			return this.txSignalingSystemId;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void TxSignalingSystemId(int value)
		{
			this.txSignalingSystemId = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsTailElimination()
		{
			return this.isTailElimination;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsTailElimination(bool value)
		{
			this.isTailElimination = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Plosive()
		{
			return this.plosive;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Plosive(int value)
		{
			this.plosive = value;
		}
		/// <summary>
		/// Fills defaults through the virtual setters. In a subclass, any override therefore runs
		/// before that subclass's own constructor body. Fields not set here, such as Priority,
		/// Label, Kind, both frequencies and Bounded, keep the C# default of 0, null or false.
		/// </summary>
		public ChannelConfig()
		{
			// MaxLevel, RxGroupListId, EmergencySystemId and both signaling system ids start from
			// invalid-id members of ScanChannel, RxGroup, DigitalRedAlert and Channel rather than
			// from 0, so a fresh channel does not point at id 0.
			this.MaxLevel(ScanChannel.GetInvalidId());
			this.PowerLevel(1);
			this.Timeout(300);
			this.AdmitCriteria(1);
			// Several calls, such as IsDuplex(false), Emphasis(0) and the slot settings further
			// down, store the same value the field already has by default. They still pass through
			// the virtual setters.
			this.IsDuplex(false);
			this.RxGroupListId(RENDARENProject.BaseClass.Datas.RxGroup.InvaildID);
			this.EmergencySystemId(RENDARENProject.BaseClass.Datas.DigitalRedAlert.InvaildID);
			// DefaultContactId starts at Address.MaxId() rather than at an invalid-id member like
			// the ids next to it.
			this.DefaultContactId(RENDARENProject.BaseClass.Datas.Address.MaxId());
			this.IsConfirmedPrivateCall(false);
			this.Emphasis(0);
			this.IsCompander(false);
			this.IsScrambler(false);
			this.ScramblerFrequency(0);
			this.RxSignalingSystemId(Channel.GetInvalidId());
			this.TxSignalingSystemId(Channel.GetInvalidId());
			this.SquelchLevel(3);
			// DecodeCode and EncodeCode start as the text "None" rather than null, so code that reads them
			// gets a string.
			this.DecodeCode("None");
			this.EncodeCode("None");
			// IsTailElimination is the only flag the constructor turns on. Every other flag it
			// sets is false.
			this.IsTailElimination(true);
			this.TailTone(0);
			this.Plosive(0);
			this.Bandwidth(1);
			this.TalkaroundFlag(0);
			this.IsPriorityInterrupt(false);
			this.IsDualSlotDirectMode(false);
			this.TimeSlot(0);
			this.PseudoTrunkTxSlot(0);
			this.VoicePriority(0);
			this.SlotAlign(0);
		}
		/// <summary>
		/// The channel is removed from the collection first, while Source still refers to it, and
		/// only then cleared. Setting Source to null does no clamping, so RxFrequency and TxFrequency keep
		/// their values. Calling this on a detached channel does nothing.
		/// </summary>
		public void Detach()
		{
			if (this.Source() != null)
			{
				// If RemoveChannel throws, the next line is not reached, and the channel stays
				// attached with Source unchanged.
				this.Source().RemoveChannel(this);
				this.Source(null);
			}
		}
		/// <summary>
		/// The copy has no Source, so it belongs to no list or zone and is not clamped until it is
		/// attached. Priority is set to 0 instead of copied. Fields not listed here, such as
		/// MinLevel, IsSelected, IsSingleFrequencyRepeater, IsDuplex, IsPriorityInterrupt, IsDualSlotDirectMode, IsDirectMode, TimeSlot, PseudoTrunkTxSlot,
		/// VoicePriority, SlotAlign, IsAutoRoam, IsIpSiteConnect, IsOpen, EncryptAlgorithm, IsUnconfirmedPrivateMessage, IsEncrypted, IsEncryptEncode,
		/// IsEncryptDecode, IsEncryptSms, EncryptKeyId, TailTone, Plosive and Bounded, keep the values set by
		/// the constructor or the field defaults.
		/// </summary>
		public object Clone()
		{
			// The copy is always a plain ChannelConfig, so cloning a subclass instance loses the
			// subclass type and its overrides. The constructor defaults are applied first, and the
			// calls below overwrite only the fields they name.
			ChannelConfig copy = new ChannelConfig();
			copy.Priority(0);
			copy.Label(this.Label());
			copy.Kind(this.Kind());
			// Copying MaxLevel replaces the ScanChannel.GetInvalidId() value that the copy's
			// constructor set. MinLevel is not copied, so it stays 0.
			copy.MaxLevel(this.MaxLevel());
			copy.IsAutoScan(this.IsAutoScan());
			copy.HasOptionBoard(this.HasOptionBoard());
			copy.IsReceiveOnly(this.IsReceiveOnly());
			// RxFrequency and TxFrequency are copied as they are, without checking them against any band
			// plan, because the copy has no zone yet. They are clamped when the copy's Source is
			// set.
			copy.RxFrequency(this.RxFrequency());
			copy.RxReferenceFrequency(this.RxReferenceFrequency());
			// Because the copy's Source stays null, a later Source(collection) on it clamps these
			// values using the copy's own Bounded. That is false unless it is set before
			// attaching.
			copy.TxFrequency(this.TxFrequency());
			copy.TxReferenceFrequency(this.TxReferenceFrequency());
			copy.PowerLevel(this.PowerLevel());
			copy.Timeout(this.Timeout());
			copy.TotRekeyDelay(this.TotRekeyDelay());
			copy.ColorCode(this.ColorCode());
			copy.IsArs(this.IsArs());
			copy.IsConfirmedPrivateCall(this.IsConfirmedPrivateCall());
			copy.AllowsTalkaround(this.AllowsTalkaround());
			copy.TalkaroundFlag(this.TalkaroundFlag());
			copy.RxGroupListId(this.RxGroupListId());
			copy.IsEmergencyAlarmIndication(this.IsEmergencyAlarmIndication());
			copy.IsEmergencyAlarmAck(this.IsEmergencyAlarmAck());
			copy.IsEmergencyCallIndication(this.IsEmergencyCallIndication());
			copy.DefaultContactId(this.DefaultContactId());
			copy.EmergencySystemId(this.EmergencySystemId());
			copy.GpsRevertChannelId(this.GpsRevertChannelId());
			copy.AdmitCriteria(this.AdmitCriteria());
			copy.Bandwidth(this.Bandwidth());
			copy.SquelchLevel(this.SquelchLevel());
			copy.Emphasis(this.Emphasis());
			copy.IsScrambler(this.IsScrambler());
			copy.ScramblerFrequency(this.ScramblerFrequency());
			copy.IsCompander(this.IsCompander());
			copy.BeatShift(this.BeatShift());
			copy.BusyChannelLockout(this.BusyChannelLockout());
			// The copy gets a reference to the same string. That is enough because .NET strings
			// cannot be changed in place.
			copy.DecodeCode(this.DecodeCode());
			copy.RxSignalingSystemId(this.RxSignalingSystemId());
			copy.VoiceRule(this.VoiceRule());
			copy.IsDataPl(this.IsDataPl());
			copy.EncodeCode(this.EncodeCode());
			copy.TxSignalingSystemId(this.TxSignalingSystemId());
			copy.IsTailElimination(this.IsTailElimination());
			// Returned as object to satisfy ICloneable, so callers cast the result back to
			// ChannelConfig.
			return copy;
		}
	}
}
