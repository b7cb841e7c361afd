#region

using System.Collections.Generic;
using System.IO;
using System.Text;
using App.Options;
using RENDARENProject.UIText;

#endregion

namespace App
{
    /// <summary>
    /// Loads a language's PO catalog from the resources: Iso88591Writer first reads the header's
    /// charset, then EntryWriter parses the whole catalog in that charset into this reader.
    /// </summary>
    internal class HeaderReader
    {
        public string Charset
        {
            get
            {
                return this.charset;
            }
        }

        public string Comment
        {
            get
            {
                return this.comment;
            }
            set
            {
                this.comment = value;
            }
        }

        /// <summary>
        /// "en_US" loads the English catalog, any other language the Chinese one (the default).
        /// EntryWriter reads from a path, so the catalog is parsed from a temporary copy.
        /// </summary>
        public void auc(string language)
        {
            byte[] catalog = language == "en_US" ? RENDARENProject.Properties.Resources.en_US : RENDARENProject.Properties.Resources.zh_CN;
            this.descriptors.Clear();
            this.deletedEntries.Clear();
            Iso88591Writer sniffer = new Iso88591Writer(new MemoryStream(catalog));
            sniffer.Parse();
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(path, catalog);
                new EntryWriter(this, path, Encoding.GetEncoding(sniffer.GetCharset())).Parse();
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Maps each msgid to its (first) msgstr.
        /// </summary>
        public Dictionary<string, string> auj()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (EntryBuilder entry in this.descriptors)
            {
                string[] values = entry.GetKeywordParams();
                result[entry.GetKeyword()] = values.Length > 0 ? values[0] : string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Takes the charset from the header's "Content-Type: text/plain; charset=..." line.
        /// </summary>
        public void SetupMetaData(string header)
        {
            foreach (string line in header.Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon <= 0)
                {
                    continue;
                }
                string name = line.Substring(0, colon).Trim();
                string value = line.Substring(colon + 1).Trim();
                if (name == "Content-Type")
                {
                    int index = value.IndexOf("charset=");
                    if (index >= 0)
                    {
                        this.charset = value.Substring(index + "charset=".Length).Trim();
                    }
                }
            }
        }

        public void AddDescriptor(EntryBuilder entry)
        {
            this.descriptors.Add(entry);
        }

        public void AddDeletedEntry(CatalogDeletedEntry entry)
        {
            this.deletedEntries.Add(entry);
        }

        private string charset;

        private string comment;

        private List<EntryBuilder> descriptors = new List<EntryBuilder>();

        private List<CatalogDeletedEntry> deletedEntries = new List<CatalogDeletedEntry>();
    }
}
