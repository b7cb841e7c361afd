namespace Alerts
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class DefaultFlagSet
    {
        public abstract bool IsAccessAllowed();

        public abstract bool IsReadOnly();

        public abstract bool IsHidden();

        public abstract bool IsArchived();

        // Wait-time row of the roam list page; the roam record written by FrameEncoder has no such field.
        public virtual bool IsSystemOwned()
        {
            return false;
        }
    }
}
