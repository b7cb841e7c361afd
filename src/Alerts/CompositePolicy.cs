namespace Alerts
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class CompositePolicy
    {
        public abstract bool IsAccessAllowed();

        public abstract bool IsReadOnly();

        public abstract bool IsHidden();

        public abstract bool IsArchived();

        // Emergency remote-monitor box of the signaling page; only the legacy digital record carries it.
        public virtual bool IsSystemOwned()
        {
            return false;
        }
    }
}
