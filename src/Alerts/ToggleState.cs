/*
 * Holds two flags that are fixed when the object is built. IsEnabled reports the first,
 * IsEnabledAndActive is true only when both were passed as true, and the parameterless constructor
 * leaves both false.
 */
namespace Alerts
{
    internal class ToggleState
    {
        private bool enabled;
        private bool active;

        [System.Runtime.CompilerServices.SpecialName]
        public bool IsEnabled()
        {
            return enabled;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool IsEnabledAndActive()
        {
            return enabled && active;
        }

        public ToggleState()
        {
            enabled = false;
            active = false;
        }

        public ToggleState(bool enabled, bool active)
        {
            this.enabled = enabled;
            this.active = active;
        }
    }
}
