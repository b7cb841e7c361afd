namespace Alerts
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class MinimalRules
    {
        public abstract bool AllowsOutgoing();

        public abstract bool AllowsConference();

        public abstract bool AllowsTransfer();

        public virtual bool AllowsIncoming()
        {
            return false;
        }

        public virtual bool AllowsSms()
        {
            return false;
        }
    }
}
