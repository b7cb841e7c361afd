namespace Alerts
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class ReadOnlyRules
    {
        public abstract bool AllowsOutgoing();

        public abstract bool AllowsIncoming();

        public abstract bool AllowsSms();

        public abstract bool AllowsConference();

        // Model name row of the device info page.
        public virtual bool AllowsTransfer()
        {
            return true;
        }

        // Language row of the device info page.
        public virtual bool AllowsHold()
        {
            return true;
        }
    }
}
