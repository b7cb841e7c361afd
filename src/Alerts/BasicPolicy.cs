namespace Alerts
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class BasicPolicy
    {
        public abstract bool IsAccessAllowed();

        public abstract bool IsReadOnly();

        // Priority-alert box of the scan page; written by FrameEncoder.
        public virtual bool IsHidden()
        {
            return true;
        }
    }
}
