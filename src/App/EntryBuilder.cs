#region

using System.Collections.Generic;

#endregion

namespace App
{
    /// <summary>
    /// One entry of a PO catalog as EntryWriter hands it to the HeaderReader: msgid (keyword),
    /// msgctxt (raw descriptor), msgstr values (keyword params), msgid_plural (base keyword),
    /// "#." comments (base keyword values), translator comment, "#," flags (catalog options) and
    /// the entry's own lines.
    /// </summary>
    internal class EntryBuilder
    {
        public EntryBuilder(HeaderReader catalog, string keyword, string rawDescriptor)
        {
            this.catalog = catalog;
            this.keyword = keyword;
            this.rawDescriptor = rawDescriptor;
        }

        public string GetKeyword()
        {
            return this.keyword;
        }

        public void SetKeyword(string val)
        {
            this.keyword = val;
        }

        public void SetBaseKeyword(string val)
        {
            this.baseKeyword = val;
        }

        public void SetRawDescriptor(string val)
        {
            this.rawDescriptor = val;
        }

        public string[] GetKeywordParams()
        {
            return this.keywordParams;
        }

        public void SetKeywordParams(string[] val)
        {
            this.keywordParams = val;
        }

        public void SetComment(string val)
        {
            this.comment = val;
        }

        public void AddBaseKeywordValue(string val)
        {
            this.baseKeywordValues.Add(val);
        }

        public void AddCatalogOptions(string val)
        {
            this.catalogOptions.Add(val);
        }

        public void SetCatalogLines(string val)
        {
            this.catalogLines = val;
        }

        private HeaderReader catalog;

        private string keyword;

        private string baseKeyword;

        private string rawDescriptor;

        private string[] keywordParams;

        private string comment;

        private List<string> baseKeywordValues = new List<string>();

        private List<string> catalogOptions = new List<string>();

        private string catalogLines;
    }
}
