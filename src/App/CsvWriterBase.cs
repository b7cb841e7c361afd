/*
 * Parses a gettext PO catalog line by line and hands each finished entry to overridable callbacks,
 * which return true to continue or false to stop. Parse opens the reader over the stream or file,
 * then sends each trimmed line to ReadLine. ReadLine collects the parts of one entry in the
 * instance fields and decides when that entry ends: at a blank line, at a new msgid or msgctxt
 * after a msgstr, or when an obsolete block gives way to a live one. Flush then turns the fields
 * into strings for the callbacks, and Clear resets them. A malformed line throws FormatException
 * out of Parse; it is not caught here.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

#endregion

namespace App
{
    /// <summary>
    /// Reads a gettext PO catalog entry by entry. Each entry goes first to ReadDirective and then
    /// to WriteEntry; an obsolete ("#~") entry goes to WriteDeletedEntry. A callback that returns
    /// false stops the parse.
    /// </summary>
    internal class CsvWriterBase
    {
        /// <summary>
        /// Reads from a file; Parse uses the path only when no stream was given.
        /// </summary>
        public CsvWriterBase(string path, Encoding encoding)
        {
            this.path = path;
            this.encoding = encoding;
        }

        /// <summary>
        /// Reads from a stream that Parse leaves open after reading.
        /// </summary>
        public CsvWriterBase(MemoryStream stream, Encoding encoding)
        {
            this.stream = stream;
            this.encoding = encoding;
        }

        /// <summary>
        /// Returns true when the whole catalog was read, false when a callback stopped it.
        /// </summary>
        public bool Parse()
        {
            // Both readers detect a byte order mark, which overrides the given encoding; the
            // stream reader passes leaveOpen true, so disposing it does not close the caller's
            // MemoryStream.
            StreamReader reader;
            if (this.stream != null)
            {
                reader = new StreamReader(this.stream, this.encoding, true, 1024, true);
            }
            else
            {
                reader = new StreamReader(this.path, this.encoding, true);
            }
            using (reader)
            {
                // Clear drops any state left from an earlier Parse that was stopped part-way.
                this.Clear();
                string line;
                int number = 0;
                while ((line = reader.ReadLine()) != null)
                {
                    number++;
                    if (!this.ReadLine(line.Trim(), number))
                    {
                        return false;
                    }
                }
                // The final Flush delivers the last entry when the file does not end with a blank
                // line.
                return this.Flush();
            }
        }

        /// <summary>
        /// Receives the same arguments as ReadDirective, and only after ReadDirective returned
        /// true. BaseKeyword holds the msgid_plural text and baseKeywordParams holds the "#."
        /// comments.
        /// </summary>
        protected virtual bool WriteEntry(string keyword, string RawDesk, bool HasDesk, string[] keywordParams, string BaseKeyword, string[] baseKeywordParams, string comment, string[] options, string catalogLine)
        {
            return true;
        }

        protected virtual bool ReadDirective(string keyword, string RawDesk, bool HasDesk, string[] keywordParams, string BaseKeyword, string[] baseKeywordParams, string comment, string[] options, string catalogLine)
        {
            return true;
        }

        /// <summary>
        /// Receives the raw "#~" lines, the joined "#," text (null if there was none), the
        /// translator comments as an array and the same comments joined with newlines, and the "#."
        /// comments.
        /// </summary>
        protected virtual bool WriteDeletedEntry(string[] rawCatalog, string flags, string[] comment, string notUsed, string[] autoComments)
        {
            return true;
        }

        private bool ReadLine(string line, int number)
        {
            if (line.Length == 0)
            {
                return this.Flush();
            }
            if (line.StartsWith("#~"))
            {
                // An obsolete entry: kept as raw lines, a new "#~ msgid" after its msgstr starts the next one.
                string rest = line.Substring(2).Trim();
                // Example: after "#~ msgid "a"" and "#~ msgstr "b"", a following "#~ msgid "c""
                // first flushes the first two lines as one obsolete entry. A live entry that is
                // still pending is flushed before any obsolete line.
                if (this.keyword != null || (this.deletedHasValue && (rest.StartsWith("msgid ") || rest.StartsWith("msgctxt "))))
                {
                    if (!this.Flush())
                    {
                        return false;
                    }
                }
                if (rest.StartsWith("msgstr"))
                {
                    this.deletedHasValue = true;
                }
                this.deletedLines.Add(line);
                return true;
            }
            // The text after the two-character marker goes into the autoComments or flags field.
            // Other comments lose only the '#'. "#:" and "#|" lines are kept only in rawLines.
            if (line[0] == '#')
            {
                // A comment after the keywords belongs to the next entry.
                if (this.keyword != null || this.deletedLines.Count > 0)
                {
                    if (!this.Flush())
                    {
                        return false;
                    }
                }
                this.rawLines.Add(line);
                string text = line.Length > 2 ? line.Substring(2).Trim() : string.Empty;
                if (line.StartsWith("#."))
                {
                    this.autoComments.Add(text);
                }
                else if (line.StartsWith("#,"))
                {
                    // Repeated flag lines are joined, for example "fuzzy" and "c-format" become
                    // "fuzzy, c-format". SplitFlags later splits that string back apart.
                    this.flags = this.flags == null ? text : this.flags + ", " + text;
                }
                else if (!line.StartsWith("#:") && !line.StartsWith("#|"))
                {
                    this.comments.Add(line.Substring(1).Trim());
                }
                return true;
            }
            // A live line after obsolete lines ends the obsolete entry, so the two kinds are never
            // mixed.
            if (this.deletedLines.Count > 0)
            {
                if (!this.Flush())
                {
                    return false;
                }
            }
            // A continuation string is appended to whichever keyword came last. Before the first
            // keyword of an entry there is nothing to append to, so it throws.
            if (line[0] == '"')
            {
                if (this.current == null)
                {
                    throw new FormatException("Line " + number + ": text outside an entry.");
                }
                this.rawLines.Add(line);
                this.current.Append(ParseString(line, number));
                return true;
            }
            // The keyword ends at the first space, and the rest of the line must be one quoted
            // string.
            int space = line.IndexOf(' ');
            if (space < 0)
            {
                throw new FormatException("Line " + number + ": " + line);
            }
            string word = line.Substring(0, space);
            string value = ParseString(line.Substring(space + 1).Trim(), number);
            // A msgctxt or msgid that follows a msgstr starts the next entry. A msgid right after
            // a msgctxt has no values yet, so it stays in the same entry.
            if ((word == "msgctxt" || word == "msgid") && this.values.Count > 0)
            {
                if (!this.Flush())
                {
                    return false;
                }
            }
            this.rawLines.Add(line);
            if (word == "msgctxt")
            {
                this.context = new StringBuilder(value);
                this.current = this.context;
            }
            else if (word == "msgid")
            {
                this.keyword = new StringBuilder(value);
                this.current = this.keyword;
            }
            else if (word == "msgid_plural")
            {
                this.plural = new StringBuilder(value);
                this.current = this.plural;
            }
            else if (word == "msgstr" || word.StartsWith("msgstr["))
            {
                // The "[n]" index of a plural msgstr is ignored; values keep the order of the
                // file.
                this.current = new StringBuilder(value);
                this.values.Add(this.current);
            }
            else
            {
                throw new FormatException("Line " + number + ": " + line);
            }
            return true;
        }

        /// <summary>
        /// Hands the collected entry to the callbacks and starts a new one.
        /// </summary>
        private bool Flush()
        {
            bool result = true;
            // An entry with no msgid and no obsolete lines, such as comments followed by a blank
            // line, is discarded by Clear without a callback.
            if (this.keyword != null)
            {
                string[] keywordParams = new string[this.values.Count];
                for (int i = 0; i < this.values.Count; i++)
                {
                    keywordParams[i] = this.values[i].ToString();
                }
                string keywordText = this.keyword.ToString();
                // An empty context string alone cannot tell a missing msgctxt from msgctxt "", so
                // the callbacks also receive context != null.
                string contextText = this.context == null ? string.Empty : this.context.ToString();
                string pluralText = this.plural == null ? string.Empty : this.plural.ToString();
                string comment = string.Join("\n", this.comments.ToArray());
                string[] options = this.flags == null ? new string[0] : SplitFlags(this.flags);
                string catalogLine = string.Join("\n", this.rawLines.ToArray());
                // The && means WriteEntry is skipped when ReadDirective returns false.
                result = this.ReadDirective(keywordText, contextText, this.context != null, keywordParams, pluralText, this.autoComments.ToArray(), comment, options, catalogLine)
                    && this.WriteEntry(keywordText, contextText, this.context != null, keywordParams, pluralText, this.autoComments.ToArray(), comment, options, catalogLine);
            }
            else if (this.deletedLines.Count > 0)
            {
                result = this.WriteDeletedEntry(this.deletedLines.ToArray(), this.flags, this.comments.ToArray(), string.Join("\n", this.comments.ToArray()), this.autoComments.ToArray());
            }
            // The state is reset even when a callback returned false.
            this.Clear();
            return result;
        }

        private void Clear()
        {
            this.keyword = null;
            this.context = null;
            this.plural = null;
            this.current = null;
            this.values.Clear();
            this.comments.Clear();
            this.autoComments.Clear();
            this.rawLines.Clear();
            this.deletedLines.Clear();
            this.deletedHasValue = false;
            this.flags = null;
        }

        private static string[] SplitFlags(string flags)
        {
            List<string> result = new List<string>();
            foreach (string flag in flags.Split(','))
            {
                if (flag.Trim().Length > 0)
                {
                    result.Add(flag.Trim());
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Reads one C-style quoted string ("...") with the escapes gettext writes.
        /// </summary>
        private static string ParseString(string text, int number)
        {
            // Both ends must be quotes. The text "a\tb" inside quotes yields a, a tab, then b. Any
            // other escaped character yields itself, so \" gives a quote and \\ gives a backslash.
            // A backslash just before the closing quote is kept as is.
            if (text.Length < 2 || text[0] != '"' || text[text.Length - 1] != '"')
            {
                throw new FormatException("Line " + number + ": a quoted string is expected.");
            }
            StringBuilder result = new StringBuilder();
            for (int i = 1; i < text.Length - 1; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length - 1)
                {
                    i++;
                    switch (text[i])
                    {
                        case 'n':
                            c = '\n';
                            break;
                        case 't':
                            c = '\t';
                            break;
                        case 'r':
                            c = '\r';
                            break;
                        default:
                            c = text[i];
                            break;
                    }
                }
                result.Append(c);
            }
            return result.ToString();
        }

        private string path;

        private MemoryStream stream;

        private Encoding encoding;

        private StringBuilder keyword;

        private StringBuilder context;

        private StringBuilder plural;

        /// <summary>
        /// The builder that a following quoted continuation line extends: the context, the msgid,
        /// the plural or the last msgstr.
        /// </summary>
        private StringBuilder current;

        private List<StringBuilder> values = new List<StringBuilder>();

        private List<string> comments = new List<string>();

        private List<string> autoComments = new List<string>();

        private List<string> rawLines = new List<string>();

        private List<string> deletedLines = new List<string>();

        /// <summary>
        /// Set once an obsolete msgstr has been read; after that, an obsolete msgid or msgctxt
        /// starts a new obsolete entry.
        /// </summary>
        private bool deletedHasValue;

        private string flags;
    }
}
