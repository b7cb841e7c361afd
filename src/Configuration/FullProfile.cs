/*
 * Declares the capability checks of a model profile. Twenty-one members are abstract, so every
 * derived class must supply them; one of them, GetCodeRules, returns the model's CallCodeRules
 * object instead of a bool. Twelve virtual defaults follow, which a model may override: the first
 * six return true, the last six return false.
 */
using Alerts;

namespace Configuration
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class FullProfile : CapabilityBase
    {
        public abstract bool AllowsManDown();

        public abstract bool AllowsZone();

        public abstract bool AllowsDivert();

        public abstract bool AllowsCallBack();

        public abstract bool AllowsRoaming();

        public abstract bool AllowsVoiceDial();

        public abstract bool AllowsNoiseCancel();

        public abstract bool AllowsRepeater();

        public abstract bool AllowsPreamble();

        public abstract bool AllowsEmphasis();

        public abstract bool AllowsCompander();

        public abstract bool AllowsScrambler();

        public abstract bool AllowsSignaling();

        public abstract bool AllowsTxInhibit();

        public abstract bool AllowsBusyLock();

        public abstract bool AllowsRxOnly();

        public abstract bool AllowsTxAdmit();

        public abstract bool AllowsEncryption();

        /// <summary>
        /// This is the only member here that returns an object instead of a yes or no answer; every
        /// model must hand out its own CallCodeRules.
        /// </summary>
        public abstract CallCodeRules GetCodeRules();

        public abstract bool AllowsAudioMixing();

        public abstract bool AllowsCallBarring();

        // The next six gate controls a mixed channel always shows (InitMixedViews does not hide them).
        public virtual bool AllowsPseudoTrunk()
        {
            // Because the default is true, a derived profile overrides this only to turn the
            // feature off.
            return true;
        }

        public virtual bool AllowsVoicePriority()
        {
            return true;
        }

        public virtual bool AllowsAlarmAck()
        {
            return true;
        }

        public virtual bool AllowsCallIndication()
        {
            return true;
        }

        public virtual bool AllowsPrivateCallAck()
        {
            return true;
        }

        public virtual bool AllowsVoiceClose()
        {
            return true;
        }

        /// <summary>
        /// From here on the defaults are false, so these features stay off in any model that does
        /// not override them.
        /// </summary>
        public virtual bool AllowsDirectMode()
        {
            return false;
        }

        public virtual bool AllowsSlotAlign()
        {
            return false;
        }

        public virtual bool AllowsBandwidth()
        {
            return false;
        }

        public virtual bool AllowsGpsRevert()
        {
            return false;
        }

        public virtual bool AllowsArs()
        {
            return false;
        }

        public virtual bool AllowsShift()
        {
            return false;
        }
    }
}
