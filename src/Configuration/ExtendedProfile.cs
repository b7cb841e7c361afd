/*
 * Declares twenty capability checks a concrete model profile must answer. Every member is
 * abstract, so each derived class decides all of them itself. The class adds no state or logic of
 * its own.
 */
using Alerts;

namespace Configuration
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class ExtendedProfile : CapabilityBase
    {
        /// <summary>
        /// Each check takes no arguments, so its answer can depend only on the profile instance.
        /// </summary>
        public abstract bool AllowsVoicemail();

        public abstract bool AllowsVox();

        public abstract bool AllowsWhisper();

        public abstract bool AllowsRxGroup();

        public abstract bool AllowsContact();

        public abstract bool AllowsRevertChannel();

        public abstract bool AllowsRemoteMonitor();

        public abstract bool AllowsKeyLock();

        public abstract bool AllowsBacklight();

        public abstract bool AllowsKeyTone();

        public abstract bool AllowsRadioCheck();

        public abstract bool AllowsRadioDisable();

        public abstract bool AllowsPowerSave();

        public abstract bool AllowsRadioEnable();

        public abstract bool AllowsSquelch();

        public abstract bool AllowsTimeout();

        public abstract bool AllowsDualWatch();

        public abstract bool AllowsAlarm();

        public abstract bool AllowsPassword();

        public abstract bool AllowsMenuTimer();
    }
}
