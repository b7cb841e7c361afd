/*
 * Answers yes to every question it is asked: the row-kind, none and analog checks each return
 * true, and each is virtual so a subclass can narrow it.
 */
namespace Alerts
{
    internal class AllowAllSettings
    {
        [System.Runtime.CompilerServices.SpecialName]
        public virtual bool AllowsRowKind()
        {
            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public virtual bool AllowsNone()
        {
            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public virtual bool AllowsAnalog()
        {
            return true;
        }
    }
}
