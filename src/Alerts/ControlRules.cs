/*
 * Declares the call-control rules a model's feature set answers. The abstract checks for calls,
 * messaging, scanning, emergency and similar features have no defaults, and the general-page field
 * checks that follow default to true. Nothing is stored, so the answers depend only on the
 * subclass and may be asked in any order.
 */
namespace Alerts
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class ControlRules
    {
        /// <summary>
        /// Being abstract, each of these checks must be overridden by a concrete rule set; a
        /// missing one is a compile error, not a silent default.
        /// </summary>
        public abstract bool AllowsOutgoing();

        public abstract bool AllowsIncoming();

        public abstract bool AllowsSms();

        public abstract bool AllowsConference();

        public abstract bool AllowsTransfer();

        public abstract bool AllowsHold();

        public abstract bool AllowsMute();

        public abstract bool AllowsRedial();

        public abstract bool AllowsCallWaiting();

        public abstract bool AllowsPriorityScan();

        public abstract bool AllowsEmergency();

        public abstract bool AllowsPark();

        public abstract bool AllowsScan();

        public abstract bool AllowsRecording();

        public abstract bool AllowsVoicemail();

        public abstract bool AllowsMessaging();

        public abstract bool AllowsSpeedDial();

        public abstract bool AllowsCallForward();

        public abstract bool AllowsBlockList();

        public abstract bool AllowsGps();

        public abstract bool AllowsLoneWorker();

        public abstract bool AllowsCallLog();

        public abstract bool AllowsAudioMixing();

        public abstract bool AllowsCallBarring();

        public abstract bool AllowsEncryption();

        public abstract bool AllowsTrunking();

        // Fields GeneralSettingsPage asks about; every model's rules allow all of its fields.
        public virtual bool AllowsCallDataOptions()
        {
            // Like the five checks after it, this answers true unless a subclass overrides it, so
            // a new rule set offers every general-page field by default.
            return true;
        }

        public virtual bool ShowsVoxDelay()
        {
            return true;
        }

        public virtual bool AllowsAnyDivert()
        {
            return true;
        }

        public virtual bool ShowsZoneMinute()
        {
            return true;
        }

        public virtual bool ShowsYear()
        {
            return true;
        }

        public virtual bool ShowsMinute()
        {
            return true;
        }
    }
}
