/*
 * Three small immutable holders each pair a value with a display string: an alert direction, an
 * alert severity, or an integer key. Their setters are private, so each pair is fixed by its
 * constructor and cannot change afterward.
 */
using System;

namespace RENDARENProject.BaseClass.Datas
{
    internal class OneTouchCallOpreation
    {
        #region public property

        public Alerts.Direction Type { get; private set; }
        public string Name { get; private set; }

        #endregion


        public OneTouchCallOpreation(Alerts.Direction type, string name)
        {
            Type = type;
            Name = name;
        }
    }

    internal class CallModeOperation
    {
        #region public property

        public Alerts.Severity Mode { get; private set; }
        public string Name { get; private set; }

        #endregion

        public CallModeOperation(Alerts.Severity mode, string name)
        {
            Mode = mode;
            Name = name;
        }
    }

    internal class AdmitCriteriaItem
    {
        #region public property

        /// <summary>
        /// Unlike the other two holders, the key here is a plain integer rather than an alert enum.
        /// </summary>
        public int Key { get; private set; }
        public string Value { get; private set; }

        #endregion

        public AdmitCriteriaItem(int key, string value)
        {
            Key = key;
            Value = value;
        }
    }
}
