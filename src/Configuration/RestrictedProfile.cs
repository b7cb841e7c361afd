/*
 * Declares the capability checks each device model's profile answers. Five are abstract, so every
 * concrete subclass must answer them, and one of them returns the model's call-code rules object
 * rather than a flag. The other nine are optional features that report false unless a subclass
 * overrides them.
 */
using Alerts;

namespace Configuration
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class RestrictedProfile : CapabilityBase
    {
        public abstract bool AllowsCallForward();

        public abstract bool AllowsLoneWorker();

        public abstract CallCodeRules GetCallLogPolicy();

        public abstract bool AllowsBlockList();

        public abstract bool AllowsGps();

        /// <summary>
        /// A profile that overrides none of the methods below reports every one of these nine
        /// features as unavailable.
        /// </summary>
        public virtual bool AllowsAudioMixing()
        {
            return false;
        }

        public virtual bool AllowsCallBarring()
        {
            return false;
        }

        public virtual bool AllowsTrunking()
        {
            return false;
        }

        public virtual bool AllowsDivert()
        {
            return false;
        }

        public virtual bool AllowsCallBack()
        {
            return false;
        }

        public virtual bool AllowsVoiceDial()
        {
            return false;
        }

        public virtual bool AllowsNoiseCancel()
        {
            return false;
        }

        public virtual bool AllowsScrambler()
        {
            return false;
        }

        public virtual bool AllowsShift()
        {
            return false;
        }
    }
}
