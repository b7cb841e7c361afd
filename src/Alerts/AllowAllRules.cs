namespace Alerts
{
    /// <summary>
    /// Red alert fields; every model's feature set returns this base as is, so each field is
    /// offered (alert type, mode, revert channel, impolite and polite retries, hot-mic duration).
    /// </summary>
    internal class AllowAllRules
    {
        public virtual bool AllowsConference()
        {
            return true;
        }

        public virtual bool AllowsTransfer()
        {
            return true;
        }

        public virtual bool AllowsHold()
        {
            return true;
        }

        public virtual bool AllowsMute()
        {
            return true;
        }

        public virtual bool AllowsRedial()
        {
            return true;
        }

        public virtual bool AllowsSms()
        {
            return true;
        }
    }
}
