using System.Collections.Generic;
using App.Options;
using RENDARENProject.BaseClass.Datas;

namespace Alerts
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class OperationRules
    {
        public abstract int OutgoingLimit();

        public abstract int IncomingLimit();

        public abstract int SmsLimit();

        public abstract ToggleState ConferenceFlags();

        public abstract ToggleState TransferFlags();

        internal abstract List<ButtonOpreation> ButtonOperations(Density menuPosition, bool bWithLinkCallZoneChannel, bool bWithInterval, bool bWithPLCallLog, bool bHasCallLoggingRestriction);

        internal abstract List<OneTouchCallOpreation> OneTouchOperations(Layer callType, bool allowShortMessage);

        internal abstract List<CallModeOperation> CallModeOperations();

        // Every model offers key operations, so the press columns are shown.
        public virtual bool AllowsAnyOperation()
        {
            return true;
        }
    }
}
