using System.Collections.Generic;
using RENDARENProject.BaseClass.Datas;

namespace Alerts
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class DefaultRules
    {
        public abstract bool AllowsOutgoing();

        internal abstract List<Layer> AllModes();

        // Analog contact types kept by the configurations' contact check, which has id ranges for these three.
        internal virtual List<Layer> CallWaitingModes()
        {
            return new List<Layer>
            {
                Layer.Private,
                Layer.Group,
                Layer.AllCall
            };
        }
    }
}
