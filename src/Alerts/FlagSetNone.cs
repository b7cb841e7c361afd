namespace Alerts
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class FlagSetNone
    {
        public abstract bool IsAccessAllowed();

        public abstract bool IsReadOnly();

        // Time zone row of the GPS page; the zone is part of the GPS record.
        public virtual bool IsHidden()
        {
            return true;
        }
    }
}
