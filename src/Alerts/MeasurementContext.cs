/*
 * Groups the rule and policy objects that apply to one measurement. One BasicRules and three
 * LegacyRules objects are stored in fields and returned by virtual getters. Every other rule,
 * policy, flag set and Configuration profile has no base field and must be supplied by a subclass
 * through an abstract getter.
 */
using App.Options;

namespace Alerts
{
	internal abstract class MeasurementContext
	{
		private readonly BasicRules basicRules;

		/// <summary>
		/// The three LegacyRules fields are separate references, returned by GetFirstRangeRef,
		/// GetSecondRangeRef and GetThirdRangeRef in that order.
		/// </summary>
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

		/// <summary>
		/// Each abstract getter from here down is resolved entirely by the subclass.
		/// </summary>
		internal abstract ReadOnlyRules GetReadOnlyRules();

		internal abstract ControlRules GetControlRules();

		internal abstract MinimalRules GetMinimalRules();

		internal abstract OperationRules GetOperationRules();

		internal abstract AlwaysAllowRule GetAlwaysAllowRule();

		internal abstract AccessPolicy GetAccessPolicy();

		internal abstract FlagSetNone GetFlagSetNone();

		internal abstract CompositePolicy GetCompositePolicy();

		internal abstract ExtendedRules GetExtendedRules();

		internal abstract FlagSetExtended GetFlagSetExtended();

		internal abstract AllowAllRules GetAllowAllRules();

		internal abstract DefaultRules GetDefaultRules();

		internal abstract FullAccessRule GetFullAccessRule();

		internal abstract AllowAllSettings GetAllowAllSettings();

		internal abstract ToggleRules GetToggleRules();

		internal abstract Configuration.ExtendedProfile GetExtendedProfile();

		internal abstract Configuration.RestrictedProfile GetRestrictedProfile();

		internal abstract Configuration.FullProfile GetFullProfile();

		internal abstract BasicPolicy GetBasicPolicy();

		internal abstract RestrictedPolicy GetRestrictedPolicy();

		internal abstract DefaultPolicy GetDefaultPolicy();

		internal abstract DefaultFlagSet GetDefaultFlagSet();
	}
}
