namespace Alerts
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class BasicRules
    {
        public abstract bool AllowsOutgoing();

        public abstract bool AllowsIncoming();
    }
}
