/*
 * Two ExtendedCallCodeRules variants that differ only in their answers: the first reports digital
 * as off, the second reports both digital and none as off. All other behaviour comes from the base
 * class.
 */
using Alerts;

namespace Configuration
{
    internal class NonDigitalSettings : ExtendedCallCodeRules
    {
        [System.Runtime.CompilerServices.SpecialName]
        public override bool IsDigital()
        {
            return false;
        }
    }

    internal class NonDigitalNonNoneSettings : ExtendedCallCodeRules
    {
        [System.Runtime.CompilerServices.SpecialName]
        public override bool IsDigital()
        {
            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override bool IsNone()
        {
            return false;
        }
    }
}
