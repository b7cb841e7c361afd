/*
 * Lists the call and channel capabilities a profile answers as bool methods with no stored state.
 * The abstract checks must be answered by every concrete profile. Conference, messaging, park,
 * speed dial, transfer, mute, low power, silent mode and talk-around default to false unless a
 * profile overrides them.
 */
namespace Alerts
{
    /// <summary>
    /// The members a channel page reads from whichever profile (digital, analog, mixed) drives it.
    /// </summary>
    internal abstract class CapabilityBase
    {
        public abstract bool AllowsCallWaiting();

        /// <summary>
        /// A profile that does not override this reports no conference, so a new profile leaves the
        /// feature off rather than failing to compile.
        /// </summary>
        public virtual bool AllowsConference()
        {
            return false;
        }

        public abstract bool AllowsEmergency();

        public abstract bool AllowsHold();

        public abstract bool AllowsIncoming();

        public virtual bool AllowsMessaging()
        {
            return false;
        }

        public virtual bool AllowsPark()
        {
            return false;
        }

        public abstract bool AllowsRecording();

        public abstract bool AllowsRedial();

        public abstract bool AllowsSms();

        public virtual bool AllowsSpeedDial()
        {
            return false;
        }

        public virtual bool AllowsTransfer()
        {
            return false;
        }

        public virtual bool AllowsMute()
        {
            return false;
        }

        public virtual bool AllowsLowPower()
        {
            return false;
        }

        public virtual bool AllowsSilentMode()
        {
            return false;
        }

        public abstract bool AllowsOutgoing();

        public abstract bool AllowsPriorityScan();

        public abstract bool AllowsScan();

        public virtual bool AllowsTalkAround()
        {
            return false;
        }
    }
}
