namespace Alerts
{
    /// <summary>
    /// Capability flags, all true here; a model's feature set may override them.
    /// </summary>
    internal class DefaultPolicy
    {
        public virtual bool IsAccessAllowed()
        {
            return true;
        }

        // Both families hand out this base as is (GetDefaultPolicy); the roam panel shows its active
        // site search and search timer only when these are true, and both fields are in the beacon record.
        public virtual bool IsReadOnly()
        {
            return true;
        }

        public virtual bool IsHidden()
        {
            return true;
        }
    }
}
