namespace Alerts
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class ExtendedRules
    {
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

        // Lone-worker group of the alert page; its rows are all allowed.
        public virtual bool AllowsMessaging()
        {
            return true;
        }

        // Man-down group of the alert page; its rows are all allowed.
        public virtual bool AllowsSpeedDial()
        {
            return true;
        }
    }
}
