using App.Options;

namespace Alerts
{
	/// <summary>
	/// Rule sets for one measurement; the base holds the basic set and three range sets, and
	/// subclasses supply the rest.
	/// </summary>
	internal abstract class MeasurementContext
	{
		/// <summary>
		/// These read-only fields are never assigned in this class, so the getters below return
		/// null unless a subclass overrides them.
		/// </summary>
		private readonly BasicRules basicRules;

		private readonly LegacyRules firstRules;

		private readonly LegacyRules secondRules;

		private readonly LegacyRules thirdRules;

		internal virtual BasicRules GetSettingsRef()
		{
			return this.basicRules;
		}

		internal virtual LegacyRules GetFirstRangeRef()
		{
			return this.firstRules;
		}

		internal virtual LegacyRules GetSecondRangeRef()
		{
			return this.secondRules;
		}

		internal virtual LegacyRules GetThirdRangeRef()
		{
			return this.thirdRules;
		}

		internal abstract ReadOnlyRules GetHeaderInfo();

		internal abstract ControlRules GetStatusReport();

		internal abstract MinimalRules GetSweepConfig();

		internal abstract OperationRules GetSweepResult();

		internal abstract AlwaysAllowRule GetCalibrationTable();

		internal abstract AccessPolicy GetAccessPolicy();

		internal abstract FlagSetNone GetTraceSet();

		internal abstract CompositePolicy GetLimitLine();

		internal abstract ExtendedRules GetExtendedRules();

		internal abstract FlagSetExtended GetChannelData();

		internal abstract AllowAllRules GetRangeDefinition();

		internal abstract DefaultRules GetSampleBuffer();

		internal abstract FullAccessRule GetChartScale();

		internal abstract AllowAllSettings GetCursorInfo();

		internal abstract ToggleRules GetFilterBank();

		internal abstract Configuration.ExtendedProfile GetExtendedProfile();

		internal abstract Configuration.RestrictedProfile GetRestrictedProfile();

		internal abstract Configuration.FullProfile GetLogger();

		internal abstract BasicPolicy GetDisplayMask();

		internal abstract RestrictedPolicy GetPatternBank();

		internal abstract DefaultPolicy GetDefaultPolicy();

		internal abstract DefaultFlagSet GetNoteSetAlt();
	}
}
