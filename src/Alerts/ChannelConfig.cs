using App.Options;
using System;
using System.Windows.Forms;
namespace Alerts
{
	internal class ChannelConfig : ICloneable
	{
		private ChannelCollection source;

		private bool bounded;

		private Anchor kind;

		private int priority;

		private string label;

		private int minLevel;

		private int maxLevel;

		private bool isEnabled;

		private bool isLocked;

		private bool isVisible;

		private bool isSelected;

		private bool isReadOnly;

		private int offset;

		private int slot;

		private decimal amount;

		private int depth;

		private bool isHedged;

		private bool isCapped;

		private bool isFloored;

		private decimal limit;

		private int quantity;

		private int step;

		private int interval;

		private int timeout;

		private int retries;

		private int delay;

		private bool isActive;

		private bool isPaused;

		private bool isMuted;

		private bool isArmed;

		private bool isTriggered;

		private bool isExpired;

		private int score;

		private int weight;

		private int rank;

		private int index;

		private bool isDirty;

		private bool isHidden;

		private bool isOpen;

		private int width;

		private int height;

		private int margin;

		private int padding;

		private bool isRounded;

		private bool isStriped;

		private bool isBordered;

		private int opacity;

		private bool isShadowed;

		private bool isGlowing;

		private bool isBlinking;

		private int brightness;

		private int contrast;

		private int saturation;

		private bool isInverted;

		private int gain;

		private bool isSmoothed;

		private int threshold;

		private int level;

		private string title;

		private int sequence;

		private int bucket;

		private bool isFlagged;

		private int tier;

		private string note;

		private int batch;

		private bool isQueued;

		private int capacity;

		[System.Runtime.CompilerServices.SpecialName]
		public ChannelCollection Source()
		{
			return this.source;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void Source(ChannelCollection value)
		{
			// Assigning a collection pulls both Amount and Limit into the owning zone's range, so
			// the order matters: set Bounded, Amount and Limit before attaching, or the values
			// will be adjusted against whatever Bounded is at this moment. Assigning null, or a
			// collection with no owner zones, stores the reference and changes nothing else.
			this.source = value;
			if (this.source != null && this.source.OwnerZones() != null)
			{
				// When Bounded is true, each value is checked on its own against the band plan. A
				// value outside it is moved to NearestInBandPlan, and a value already inside is
				// left exactly as it was.
				if (this.Bounded())
				{
					if (!this.source.OwnerZones().IsInBandPlan(this.Amount()))
					{
						this.Amount(this.source.OwnerZones().NearestInBandPlan(this.Amount()));
					}
					if (!this.source.OwnerZones().IsInBandPlan(this.Limit()))
					{
						this.Limit(this.source.OwnerZones().NearestInBandPlan(this.Limit()));
						// Nothing follows this branch, so this return only ends the method early.
						// It does not skip any check on Amount.
						return;
					}
				}
				else
				{
					// When Bounded is false, MaxValue acts as the upper limit and MinValue as the lower.
					// For example, with MinValue = 400 and MaxValue = 470, an Amount of 480 becomes 470,
					// 350 becomes 400, and 430 is unchanged. The values are cast to decimal so the
					// comparison uses the same type as Amount.
					if (this.Amount() > (decimal)this.source.OwnerZones().DefaultBandPlan().MaxValue)
					{
						this.Amount((decimal)this.source.OwnerZones().DefaultBandPlan().MaxValue);
					}
					else if (this.Amount() < (decimal)this.source.OwnerZones().DefaultBandPlan().MinValue)
					{
						this.Amount((decimal)this.source.OwnerZones().DefaultBandPlan().MinValue);
					}
					// Limit is clamped separately from Amount, so the two may end up at different
					// edges. Once Limit is lowered to MaxValue it cannot also be under MinValue,
					// provided MinValue <= MaxValue, so the lower check is skipped.
					if (this.Limit() > (decimal)this.source.OwnerZones().DefaultBandPlan().MaxValue)
					{
						this.Limit((decimal)this.source.OwnerZones().DefaultBandPlan().MaxValue);
						return;
					}
					if (this.Limit() < (decimal)this.source.OwnerZones().DefaultBandPlan().MinValue)
					{
						this.Limit((decimal)this.source.OwnerZones().DefaultBandPlan().MinValue);
					}
				}
			}
		}
		/// <summary>
		/// This returns null when the channel is in no collection. Callers must check for null
		/// before using the zone.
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
		/// This walks from the channel to its collection, then its zone, then that zone's
		/// collection. A null at any step gives null rather than throwing.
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
		/// 65535 is the largest value that fits in 16 unsigned bits. The two values below it, 65534
		/// and 65533, are returned alongside it as separate reserved codes, so real codes should
		/// stay under 65533.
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
		public virtual bool IsEnabled()
		{
			return this.isEnabled;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsEnabled(bool value)
		{
			this.isEnabled = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsLocked()
		{
			return this.isLocked;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsLocked(bool value)
		{
			this.isLocked = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsVisible()
		{
			return this.isVisible;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsVisible(bool value)
		{
			this.isVisible = value;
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
		public virtual bool IsReadOnly()
		{
			return this.isReadOnly;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsReadOnly(bool value)
		{
			this.isReadOnly = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Offset()
		{
			return this.offset;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Offset(int value)
		{
			this.offset = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Slot()
		{
			return this.slot;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Slot(int value)
		{
			this.slot = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual decimal Amount()
		{
			return this.amount;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Amount(decimal value)
		{
			this.amount = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Depth()
		{
			return this.depth;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Depth(int value)
		{
			this.depth = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsHedged()
		{
			return this.isHedged;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsHedged(bool value)
		{
			this.isHedged = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsCapped()
		{
			return this.isCapped;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsCapped(bool value)
		{
			this.isCapped = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsFloored()
		{
			return this.isFloored;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsFloored(bool value)
		{
			this.isFloored = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual decimal Limit()
		{
			return this.limit;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Limit(decimal value)
		{
			this.limit = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Quantity()
		{
			return this.quantity;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Quantity(int value)
		{
			this.quantity = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Step()
		{
			return this.step;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Step(int value)
		{
			this.step = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Interval()
		{
			return this.interval;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Interval(int value)
		{
			this.interval = value;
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
		public virtual int Retries()
		{
			return this.retries;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Retries(int value)
		{
			this.retries = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Delay()
		{
			return this.delay;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Delay(int value)
		{
			this.delay = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsActive()
		{
			return this.isActive;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsActive(bool value)
		{
			this.isActive = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsPaused()
		{
			return this.isPaused;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsPaused(bool value)
		{
			this.isPaused = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsMuted()
		{
			return this.isMuted;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsMuted(bool value)
		{
			this.isMuted = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsArmed()
		{
			return this.isArmed;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsArmed(bool value)
		{
			this.isArmed = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsTriggered()
		{
			return this.isTriggered;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsTriggered(bool value)
		{
			this.isTriggered = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsExpired()
		{
			return this.isExpired;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsExpired(bool value)
		{
			this.isExpired = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Score()
		{
			return this.score;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Score(int value)
		{
			this.score = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Weight()
		{
			return this.weight;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Weight(int value)
		{
			this.weight = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Rank()
		{
			return this.rank;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Rank(int value)
		{
			this.rank = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Index()
		{
			return this.index;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Index(int value)
		{
			this.index = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsDirty()
		{
			return this.isDirty;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsDirty(bool value)
		{
			this.isDirty = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsHidden()
		{
			return this.isHidden;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsHidden(bool value)
		{
			this.isHidden = value;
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
		public virtual int Width()
		{
			return this.width;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Width(int value)
		{
			this.width = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Height()
		{
			return this.height;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Height(int value)
		{
			this.height = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Margin()
		{
			return this.margin;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Margin(int value)
		{
			this.margin = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Padding()
		{
			return this.padding;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Padding(int value)
		{
			this.padding = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsRounded()
		{
			return this.isRounded;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsRounded(bool value)
		{
			this.isRounded = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsStriped()
		{
			return this.isStriped;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsStriped(bool value)
		{
			this.isStriped = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsBordered()
		{
			return this.isBordered;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsBordered(bool value)
		{
			this.isBordered = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Opacity()
		{
			return this.opacity;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Opacity(int value)
		{
			this.opacity = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsShadowed()
		{
			return this.isShadowed;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsShadowed(bool value)
		{
			this.isShadowed = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsGlowing()
		{
			return this.isGlowing;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsGlowing(bool value)
		{
			this.isGlowing = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsBlinking()
		{
			return this.isBlinking;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsBlinking(bool value)
		{
			this.isBlinking = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Brightness()
		{
			return this.brightness;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Brightness(int value)
		{
			this.brightness = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Contrast()
		{
			return this.contrast;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Contrast(int value)
		{
			this.contrast = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Saturation()
		{
			return this.saturation;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Saturation(int value)
		{
			this.saturation = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsInverted()
		{
			return this.isInverted;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsInverted(bool value)
		{
			this.isInverted = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Gain()
		{
			return this.gain;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Gain(int value)
		{
			this.gain = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsSmoothed()
		{
			return this.isSmoothed;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsSmoothed(bool value)
		{
			this.isSmoothed = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Threshold()
		{
			return this.threshold;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Threshold(int value)
		{
			this.threshold = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Level()
		{
			return this.level;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Level(int value)
		{
			this.level = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual string Title()
		{
			return this.title;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Title(string value)
		{
			this.title = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Sequence()
		{
			return this.sequence;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Sequence(int value)
		{
			this.sequence = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Bucket()
		{
			return this.bucket;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Bucket(int value)
		{
			this.bucket = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsFlagged()
		{
			return this.isFlagged;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsFlagged(bool value)
		{
			this.isFlagged = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Tier()
		{
			return this.tier;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Tier(int value)
		{
			this.tier = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual string Note()
		{
			return this.note;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Note(string value)
		{
			this.note = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Batch()
		{
			return this.batch;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Batch(int value)
		{
			this.batch = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual bool IsQueued()
		{
			return this.isQueued;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void IsQueued(bool value)
		{
			this.isQueued = value;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual int Capacity()
		{
			return this.capacity;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void Capacity(int value)
		{
			this.capacity = value;
		}
		/// <summary>
		/// Every default is set through the virtual setters, so a subclass override runs during
		/// construction, before the subclass's own constructor body. Source is still null here, so
		/// no band clamping happens yet.
		/// </summary>
		public ChannelConfig()
		{
			// The id fields start at the invalid or maximum id of the related type, so a new
			// channel points at nothing until it is assigned.
			this.MaxLevel(ScanChannel.GetInvalidId());
			this.Step(1);
			this.Timeout(300);
			this.Interval(1);
			this.IsMuted(false);
			this.Width(RENDARENProject.BaseClass.Datas.RxGroup.InvaildID);
			this.Margin(RENDARENProject.BaseClass.Datas.DigitalRedAlert.InvaildID);
			this.Height(RENDARENProject.BaseClass.Datas.Address.MaxId());
			this.IsRounded(false);
			this.Saturation(0);
			this.IsSmoothed(false);
			this.IsInverted(false);
			this.Gain(0);
			this.Sequence(Channel.GetInvalidId());
			this.Batch(Channel.GetInvalidId());
			this.Slot(3);
			// Title and Note start as the text "None" rather than null, so code that reads them
			// gets a string.
			this.Title("None");
			this.Note("None");
			this.IsQueued(true);
			this.Tier(0);
			this.Capacity(0);
			this.Contrast(1);
			this.Offset(0);
			this.IsArmed(false);
			this.IsTriggered(false);
			this.Score(0);
			this.Weight(0);
			this.Rank(0);
			this.Index(0);
		}
		/// <summary>
		/// The channel is removed from the collection first, while Source still refers to it, and
		/// only then cleared. Setting Source to null does no clamping, so Amount and Limit keep
		/// their values. Calling this on a detached channel does nothing.
		/// </summary>
		public void Detach()
		{
			if (this.Source() != null)
			{
				this.Source().RemoveChannel(this);
				this.Source(null);
			}
		}
		/// <summary>
		/// The copy has no Source, so it belongs to no list or zone and is not clamped until it is
		/// attached. Priority is set to 0 instead of copied. Fields not listed here, such as
		/// MinLevel, IsSelected, IsPaused, IsMuted, IsArmed, IsTriggered, IsExpired, Score, Weight,
		/// Rank, Index, IsDirty, IsHidden, IsOpen, Opacity, IsStriped, IsBordered, IsShadowed,
		/// IsGlowing, IsBlinking, Brightness, Tier, Capacity and Bounded, keep the values set by
		/// the constructor or the field defaults.
		/// </summary>
		public object Clone()
		{
			// Starting from the constructor means every field this method does not copy keeps the
			// same default a new channel would have.
			ChannelConfig copy = new ChannelConfig();
			// The number is reset so the copy does not share the original's value when both end up
			// in one collection.
			copy.Priority(0);
			copy.Label(this.Label());
			copy.Kind(this.Kind());
			copy.MaxLevel(this.MaxLevel());
			copy.IsEnabled(this.IsEnabled());
			copy.IsLocked(this.IsLocked());
			copy.IsReadOnly(this.IsReadOnly());
			// Amount and Limit are copied as they are, without checking them against any band
			// plan, because the copy has no zone yet. They are clamped when the copy's Source is
			// set.
			copy.Amount(this.Amount());
			copy.Depth(this.Depth());
			copy.Limit(this.Limit());
			copy.Quantity(this.Quantity());
			copy.Step(this.Step());
			copy.Timeout(this.Timeout());
			copy.Retries(this.Retries());
			copy.Delay(this.Delay());
			copy.IsActive(this.IsActive());
			copy.IsRounded(this.IsRounded());
			copy.IsVisible(this.IsVisible());
			copy.Offset(this.Offset());
			copy.Width(this.Width());
			copy.IsHedged(this.IsHedged());
			copy.IsCapped(this.IsCapped());
			copy.IsFloored(this.IsFloored());
			copy.Height(this.Height());
			copy.Margin(this.Margin());
			copy.Padding(this.Padding());
			copy.Interval(this.Interval());
			copy.Contrast(this.Contrast());
			copy.Slot(this.Slot());
			copy.Saturation(this.Saturation());
			copy.IsInverted(this.IsInverted());
			copy.Gain(this.Gain());
			copy.IsSmoothed(this.IsSmoothed());
			copy.Threshold(this.Threshold());
			copy.Level(this.Level());
			copy.Title(this.Title());
			copy.Sequence(this.Sequence());
			copy.Bucket(this.Bucket());
			copy.IsFlagged(this.IsFlagged());
			copy.Note(this.Note());
			copy.Batch(this.Batch());
			copy.IsQueued(this.IsQueued());
			return copy;
		}
	}
}
