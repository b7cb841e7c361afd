/*
 * Holds a block of radio settings as private fields, each behind a get and set method pair that
 * does nothing but return or store the value. Most pairs are virtual, so a derived class can
 * change how a value is read or kept. Nothing ties related fields together: a switch and its
 * values, such as VOX with its level and delay, or the time zone's hours and minutes, are stored
 * and read independently.
 */
namespace App.Options
{
    /// <summary>
    /// The radio's general settings (name, password, IDs, times, tones, VOX, time zone and clock),
    /// stored as plain values. No setter checks ranges; the general settings page and the
    /// configuration's checks do.
    /// </summary>
    class ColumnFormat
    {
        /// <summary>
        /// The name and password are kept as plain strings; no length, character set or empty check
        /// happens here.
        /// </summary>
        private string radioName;
        private string password;
        /// <summary>
        /// IDs and times in the units the general settings page shows. Nothing here converts or
        /// limits them.
        /// </summary>
        private int radioId;
        private int repeaterId;
        private int txPreambleDuration;
        private int groupCallHangTime;
        private int privateCallHangTime;
        /// <summary>
        /// The language is the index of the page's language list, and its accessors are not virtual,
        /// unlike the others.
        /// </summary>
        private int language;
        /// <summary>
        /// Each switch below is stored apart from the values that go with it, so clearing a switch
        /// leaves its values as they were.
        /// </summary>
        private bool isLedDisabled;
        private bool rejectsUnknownCalls;
        /// <summary>
        /// Turning the battery saver off does not reset batterySaverMode or batterySaverDelay; both
        /// keep their last stored numbers.
        /// </summary>
        private bool isBatterySaver;
        private int batterySaverMode;
        private int batterySaverDelay;
        private bool isToneMuted;
        private bool isChannelFreeIndication;
        /// <summary>
        /// Tone choice and alert interval are raw ints; no mapping to a tone or a time unit is done
        /// in this class.
        /// </summary>
        private int talkPermitTone;
        private int lowBatteryAlertInterval;
        private bool isVoicePrompt;
        private bool isVox;
        /// <summary>
        /// VOX level and delay, then the time zone's hours and minutes.
        /// </summary>
        private int voxLevel;
        private int voxDelay;
        /// <summary>
        /// Hours and minutes are separate fields, so an offset of five and a half hours is two
        /// stores, 5 and 30, and nothing here combines them or checks that minutes stay below 60.
        /// </summary>
        private int timeZoneHours;
        private int timeZoneMinutes;
        /// <summary>
        /// The clock's year, month, day, hour, minute and second are 16-bit values, so callers must
        /// keep them within the short range.
        /// </summary>
        private short year;
        /// <summary>
        /// Nothing checks that the six parts form a real date or time, so month 13 or day 31 in a
        /// 30-day month is stored as given.
        /// </summary>
        private short month;
        private short day;
        private short hour;
        private short minute;
        private short second;

        /// <summary>
        /// Because this getter is virtual, a derived class may return something other than the
        /// field; the same holds for every virtual accessor below.
        /// </summary>
        public virtual string GetRadioName()
        {
            return radioName;
        }
        /// <summary>
        /// Stores the reference as given, so null or an empty string is accepted.
        /// </summary>
        public virtual void SetRadioName(string value)
        {
            radioName = value;
        }
        public virtual string GetPassword()
        {
            return password;
        }
        public virtual void SetPassword(string value)
        {
            password = value;
        }
        public virtual int GetRadioId()
        {
            return radioId;
        }
        /// <summary>
        /// Any int is accepted, including zero and negatives.
        /// </summary>
        public virtual void SetRadioId(int value)
        {
            radioId = value;
        }
        public virtual int GetRepeaterId()
        {
            return repeaterId;
        }
        public virtual void SetRepeaterId(int value)
        {
            repeaterId = value;
        }
        public virtual int GetTxPreambleDuration()
        {
            return txPreambleDuration;
        }
        public virtual void SetTxPreambleDuration(int value)
        {
            txPreambleDuration = value;
        }
        public virtual int GetGroupCallHangTime()
        {
            return groupCallHangTime;
        }
        public virtual void SetGroupCallHangTime(int value)
        {
            groupCallHangTime = value;
        }
        public virtual int GetPrivateCallHangTime()
        {
            return privateCallHangTime;
        }
        public virtual void SetPrivateCallHangTime(int value)
        {
            privateCallHangTime = value;
        }
        public int GetLanguage()
        {
            return language;
        }
        /// <summary>
        /// A value past the end of the page's language list is stored without complaint and only
        /// matters where the index is used.
        /// </summary>
        public void SetLanguage(int value)
        {
            language = value;
        }
        public virtual bool GetIsLedDisabled()
        {
            return isLedDisabled;
        }
        public virtual void SetIsLedDisabled(bool value)
        {
            isLedDisabled = value;
        }
        public virtual bool GetRejectsUnknownCalls()
        {
            return rejectsUnknownCalls;
        }
        public virtual void SetRejectsUnknownCalls(bool value)
        {
            rejectsUnknownCalls = value;
        }
        public virtual bool GetIsBatterySaver()
        {
            return isBatterySaver;
        }
        public virtual void SetIsBatterySaver(bool value)
        {
            isBatterySaver = value;
        }
        public virtual int GetBatterySaverMode()
        {
            return batterySaverMode;
        }
        public virtual void SetBatterySaverMode(int value)
        {
            batterySaverMode = value;
        }
        public virtual int GetBatterySaverDelay()
        {
            return batterySaverDelay;
        }
        public virtual void SetBatterySaverDelay(int value)
        {
            batterySaverDelay = value;
        }
        public virtual bool GetIsToneMuted()
        {
            return isToneMuted;
        }
        public virtual void SetIsToneMuted(bool value)
        {
            isToneMuted = value;
        }
        public virtual bool GetIsChannelFreeIndication()
        {
            return isChannelFreeIndication;
        }
        public virtual void SetIsChannelFreeIndication(bool value)
        {
            isChannelFreeIndication = value;
        }
        public virtual int GetTalkPermitTone()
        {
            return talkPermitTone;
        }
        public virtual void SetTalkPermitTone(int value)
        {
            talkPermitTone = value;
        }
        public virtual int GetLowBatteryAlertInterval()
        {
            return lowBatteryAlertInterval;
        }
        public virtual void SetLowBatteryAlertInterval(int value)
        {
            lowBatteryAlertInterval = value;
        }
        public virtual bool GetIsVoicePrompt()
        {
            return isVoicePrompt;
        }
        public virtual void SetIsVoicePrompt(bool value)
        {
            isVoicePrompt = value;
        }
        public virtual bool GetIsVox()
        {
            return isVox;
        }
        public virtual void SetIsVox(bool value)
        {
            isVox = value;
        }
        public virtual int GetVoxLevel()
        {
            return voxLevel;
        }
        /// <summary>
        /// Level and delay can be set while VOX is off and are kept for when it is turned on.
        /// </summary>
        public virtual void SetVoxLevel(int value)
        {
            voxLevel = value;
        }
        public virtual int GetVoxDelay()
        {
            return voxDelay;
        }
        public virtual void SetVoxDelay(int value)
        {
            voxDelay = value;
        }
        public virtual int GetTimeZoneHours()
        {
            return timeZoneHours;
        }
        /// <summary>
        /// A value such as 25 or -13 is kept as is.
        /// </summary>
        public virtual void SetTimeZoneHours(int value)
        {
            timeZoneHours = value;
        }
        public virtual int GetTimeZoneMinutes()
        {
            return timeZoneMinutes;
        }
        public virtual void SetTimeZoneMinutes(int value)
        {
            timeZoneMinutes = value;
        }
        public virtual short GetYear()
        {
            return year;
        }
        /// <summary>
        /// The parameter is a short, so a caller holding an int must cast it; in an unchecked
        /// context a year of 40000 becomes 40000 - 65536 = -25536 without an error.
        /// </summary>
        public virtual void SetYear(short value)
        {
            year = value;
        }
        public virtual short GetMonth()
        {
            return month;
        }
        public virtual void SetMonth(short value)
        {
            month = value;
        }
        public virtual short GetDay()
        {
            return day;
        }
        public virtual void SetDay(short value)
        {
            day = value;
        }
        public virtual short GetHour()
        {
            return hour;
        }
        public virtual void SetHour(short value)
        {
            hour = value;
        }
        /// <summary>
        /// Minute and second are not limited to 0 to 59 here; 75 is stored as 75.
        /// </summary>
        public virtual short GetMinute()
        {
            return minute;
        }
        public virtual void SetMinute(short value)
        {
            minute = value;
        }
        public virtual short GetSecond()
        {
            return second;
        }
        public virtual void SetSecond(short value)
        {
            second = value;
        }
        /// <summary>
        /// Every field starts at its type default: zero, false or null. The radio name and the
        /// password are null until set.
        /// </summary>
        public ColumnFormat()
        {
        }
    }
}
