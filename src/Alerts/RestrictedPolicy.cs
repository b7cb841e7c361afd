namespace Alerts
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class RestrictedPolicy
    {
        public abstract bool IsAccessAllowed();

        public abstract bool IsReadOnly();

        public abstract bool IsHidden();

        public abstract bool IsArchived();

        public abstract bool IsSystemOwned();

        public abstract bool IsTemporary();

        public abstract bool IsCompressed();
    }
}
