/*
 * Provides the UI text layer: a static table of translated strings keyed by four-digit uppercase
 * hex codes, helpers that show message boxes and set label text from any thread, and a parser for
 * single ':hex,text' entries. The static constructor of Localization builds the language list,
 * hands the saved Language setting to a HeaderReader and keeps the dictionary it returns, so the
 * table is filled before any Localization member runs. Translate turns an integer code into that
 * table's key format. MessageHelper and SetLabelText both move onto the owning UI thread with
 * Invoke before they touch a control.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

#endregion

namespace App
{
    /// <summary>
    /// 多语言用到的数据结构。
    /// </summary>
    internal class LanguageOption
    {
        /// <summary>
        /// Code and display name can only be set here because both setters are private, so an
        /// option never changes after construction.
        /// </summary>
        public LanguageOption(string key, string value)
        {
            this.SetCode(key);
            this.SetDisplayName(value);
        }

        public string GetCode()
        {
            return this.code;
        }

        private void SetCode(string val)
        {
            this.code = val;
        }

        public string GetDisplayName()
        {
            return this.displayName;
        }

        private void SetDisplayName(string val)
        {
            this.displayName = val;
        }

        /// <summary>
        /// Language code such as "zh_CN", in the same underscore form as the Language setting's
        /// default.
        /// </summary>
        private string code;

        private string displayName;
    }

    /// <summary>
    /// 通用函数。
    /// </summary>
    internal static class MessageHelper
    {
        /// <summary>
        /// Integer codes kept as constants; Translate accepts any such int and turns it into a
        /// four-digit uppercase hex key.
        /// </summary>
        internal const int MessageCode5632 = 5632;
        internal const int MessageCode5633 = 5633;
        internal const int MessageCode5634 = 5634;
        internal const int MessageCode5635 = 5635;
        internal const int MessageCode5636 = 5636;
        internal const int MessageCode5637 = 5637;
        internal const int MessageCode5638 = 5638;
        internal const int MessageCode5639 = 5639;
        internal const int MessageCode5640 = 5640;
        internal const int MessageCode5644 = 5644;
        internal const int MessageCode5645 = 5645;
        internal const int MessageCode5647 = 5647;
        internal const int MessageCode5648 = 5648;
        internal const int MessageCode5649 = 5649;
        internal const int MessageCode5650 = 5650;
        internal const int MessageCode5651 = 5651;
        internal const int MessageCode5652 = 5652;
        internal const int MessageCode5653 = 5653;
        internal const int MessageCode5654 = 5654;
        internal const int MessageCode5656 = 5656;
        internal const int MessageCode5657 = 5657;
        internal const int MessageCode5658 = 5658;
        internal const int MessageCode5659 = 5659;
        internal const int MessageCode5660 = 5660;
        internal const int MessageCode5661 = 5661;
        internal const int MessageCode5662 = 5662;
        internal const int MessageCode5663 = 5663;
        internal const int MessageCode5664 = 5664;
        internal const int MessageCode5665 = 5665;
        internal const int MessageCode5666 = 5666;
        internal const int MessageCode5667 = 5667;
        internal const int MessageCode5668 = 5668;
        internal const int MessageCode5669 = 5669;

        /// <summary>
        /// Shows an OK box with the information icon and an empty caption; this and the other
        /// wrappers hand everything to ShowMessageWithIcon.
        /// </summary>
        public static DialogResult ShowMessage(Form form, string text)
        {
            return MessageHelper.ShowMessageWithIcon(form, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static DialogResult ShowMessageWithTitle(Form form, string text, string caption)
        {
            return MessageHelper.ShowMessageWithIcon(form, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static DialogResult ShowMessageWithButtons(Form form, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageHelper.ShowMessageWithIcon(form, text, caption, buttons, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Resolves the owner, then does one of three things: re-runs itself on the owner's UI
        /// thread, shows the box owned by that form, or returns Ignore when the form has no window
        /// handle yet.
        /// </summary>
        public static DialogResult ShowMessageWithIcon(Form form, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            try
            {
                Form form2;
                // A null form falls back to whichever form of this application is active; when
                // none is, the next property access throws and the catch takes over.
                if (form == null)
                {
                    form2 = Form.ActiveForm;
                }
                else
                {
                    form2 = form;
                }
                Form form3 = form2;
                if (form3.InvokeRequired)
                {
                    // Invoke blocks until the UI thread has run this same method with the resolved
                    // form, and its object result is cast back to DialogResult.
                    return (DialogResult)form3.Invoke(new MessageBoxDelegate(MessageHelper.ShowMessageWithIcon), new object[]
                    {
                        form3,
                        text,
                        caption,
                        buttons,
                        icon
                    });
                }
                if (form3.IsHandleCreated)
                {
                    if (caption == null)
                    {
                        caption = string.Empty;
                    }
                    return MessageBox.Show(form3, text, caption, buttons, icon);
                }
                // Nothing is shown here; callers receive Ignore, the same value an Ignore button
                // would return.
                return DialogResult.Ignore;
            }
            catch
            {
                if (caption == null)
                {
                    caption = string.Empty;
                }
                // Any exception ends here, including one raised when no owner could be found: the
                // box is shown with no owner on the default desktop, so it still appears.
                return MessageBox.Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }
        }

        /// <summary>
        /// Matches ShowMessageWithIcon's signature so Invoke can call it on the UI thread.
        /// </summary>
        private delegate DialogResult MessageBoxDelegate(Form form, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }

    /// <summary>
    /// Parses one ':hex,text' entry into an order number and a text, and sorts entries by that
    /// order.
    /// </summary>
    internal class ParsedEntry : IComparable<ParsedEntry>
    {
        public ParsedEntry(string val)
        {
            // Strings shorter than seven characters, or without the leading ':', are rejected
            // before any parsing.
            if (string.IsNullOrEmpty(val) || val[0] != ':' || val.Length < 7)
            {
                this.SetIsValid(false);
                return;
            }
            this.SetIsValid(false);
            // The order is the hex number between ':' and the first comma, e.g. ":1A,…" gives 26.
            // With no comma, the entry stays invalid.
            int num = val.IndexOf(',');
            if (num < 0)
            {
                return;
            }
            int val2;
            // AllowHexSpecifier parses plain hex digits without a 0x prefix; a bad number leaves
            // the entry invalid.
            if (int.TryParse(val.Substring(1, num - 1), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out val2))
            {
                this.SetOrder(val2);
                // The length Length - 6 covers exactly the rest after the comma only when the
                // comma sits at index 5, i.e. four hex digits: ":0001,Hello" gives order 1 and
                // text "Hello".
                this.SetText(val.Substring(num + 1, val.Length - 6));
                // An empty text also leaves the entry invalid, so every valid entry carries text.
                if (!string.IsNullOrEmpty(this.GetText()))
                {
                    this.SetIsValid(true);
                }
            }
        }

        public bool GetIsValid()
        {
            return this.isValid;
        }

        private void SetIsValid(bool val)
        {
            this.isValid = val;
        }

        public int GetOrder()
        {
            return this.order;
        }

        private void SetOrder(int val)
        {
            this.order = val;
        }

        public string GetText()
        {
            return this.text;
        }

        private void SetText(string val)
        {
            this.text = val;
        }

        /// <summary>
        /// Sorts ascending by the parsed number: orders 3 and 10 give -7, so 3 comes first.
        /// </summary>
        public int CompareTo(ParsedEntry other)
        {
            return this.GetOrder() - other.GetOrder();
        }


        private const char EntrySeparator = ';';

        private const char EntryPrefix = ':';

        private const char ValueSeparator = ',';

        private const char EscapeChar = '\\';

        private bool isValid;

        private int order;

        private string text;
    }

    /// <summary>
    /// 多语言
    /// </summary>
    internal static class Localization
    {
        /// <summary>
        /// Non-Label objects are ignored, calls from another thread are re-run on the label's UI
        /// thread, and a label without a window handle is left unchanged.
        /// </summary>
        public static void SetLabelText(object control, string newValue)
        {
            if (control is Label)
            {
                Label label = control as Label;
                if (label.InvokeRequired)
                {
                    Localization.SetLabelTextHandler d = new Localization.SetLabelTextHandler(Localization.SetLabelText);
                    label.Invoke(d, new object[]
                    {
                        control,
                        newValue
                    });
                    return;
                }
                if (label.IsHandleCreated)
                {
                    label.Text = newValue;
                    return;
                }
            }
        }

        /// <summary>
        /// Runs once, before the first use of any Localization member.
        /// </summary>
        static Localization()
        {
            // The empty dictionary is set first so that Translate returns null rather than failing
            // if setup stops early.
            Translations = new Dictionary<string, string>();
            Localization.Loader = new HeaderReader();
            if (!Localization.InitLanguageOptions())
            {
                return;
            }
            // The saved Language setting, "zh_CN" by default, goes to the loader's auc; its auj
            // then supplies the dictionary that replaces the empty one.
            Localization.Loader.auc(RENDARENProject.Properties.Settings.Default.Language);
            Localization.Translations = Localization.Loader.auj();
        }

        /// <summary>
        /// Fills LanguageOptions with the two supported codes and their display names, returning
        /// false if the list cannot be built.
        /// </summary>
        private static bool InitLanguageOptions()
        {
            bool result;
            try
            {
                Localization.LanguageOptions = new List<LanguageOption>();
                Localization.LanguageOptions.Add(new LanguageOption("zh_CN", "简体中文"));
                Localization.LanguageOptions.Add(new LanguageOption("en_US", "English"));
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Uses its own HeaderReader, so the shared Loader and Translations stay untouched. Returns
        /// the entry under "0001", the key Translate(1) would build, or null when loading fails or
        /// that key is absent.
        /// </summary>
        private static string ReadLanguageName(string language)
        {
            string result;
            try
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                HeaderReader reader = new HeaderReader();
                reader.auc(language);
                dictionary = reader.auj();
                result = dictionary["0001"];
            }
            catch (Exception ex)
            {
                ex.ToString();
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Converts the code to four-digit uppercase hex, e.g. 26 gives "001A", and looks it up. A
        /// null or empty table yields null, while a code missing from a filled table throws
        /// KeyNotFoundException.
        /// </summary>
        public static string Translate(int index)
        {
            if (Localization.Translations != null && Localization.Translations.Count > 0)
            {
                string index2 = Convert.ToString(index, 16).ToUpper().PadLeft(4, '0');
                return Localization.Translations[index2];
            }
            return null;
        }

        /// <summary>
        /// Shortens a name to exactly count characters: the first count - 2 characters, a '~' and
        /// the last character, so "Document" with count 5 gives "Doc~t". Null, empty or short
        /// enough names are returned as they are.
        /// </summary>
        public static string Abbreviate(string name, int count)
        {
            if (string.IsNullOrEmpty(name) || name.Length <= count)
            {
                return name;
            }
            return name.Substring(0, count - 2) + "~" + name.Substring(name.Length - 1, 1);
        }

        public static List<LanguageOption> LanguageOptions;

        public static Dictionary<string, string> Translations;

        /// <summary>
        /// Keeps the HeaderReader used by the static constructor.
        /// </summary>
        public static HeaderReader Loader;

        /// <summary>
        /// Matches SetLabelText so the method can pass itself to Control.Invoke.
        /// </summary>
        private delegate void SetLabelTextHandler(object control, string newValue);
    }
}
