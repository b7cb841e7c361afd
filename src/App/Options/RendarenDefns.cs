/*
 * Adapts CsvWriterBase callbacks to a HeaderReader. EntryWriter takes the first entry with an
 * empty keyword as the catalog header, feeding its first keyword parameter and comment to the
 * HeaderReader, and turns every other entry into an EntryBuilder and every deleted entry into a
 * CatalogDeletedEntry, both added to that same reader. Iso88591Writer passes ISO-8859-1 to its
 * base and only acts on the header directive, taking its charset.
 */
using System;
using System.Text;

namespace App.Options
{
    /// <summary>
    /// Basic, Enhanced and Advanced reuse 0 to 2, so Arc4 equals Fast (1) and Aes equals Best (2).
    /// </summary>
    enum Compression { None, Fast, Best, Basic = 0, Enhanced = 1, Advanced = 2, Arc4 = Enhanced, Aes = Advanced }
    enum Anchor { TopEdge = 0, BottomEdge = 1, LeftEdge = 2, RightEdge = 3, SingleReCall = 0, GroupReCall = 1, AllCall = 2, Whisper = 3, Digital = SingleReCall, Analog = GroupReCall, DigitalAnalog = AllCall, AnalogDigital = Whisper, digital = Digital, analog = Analog, Default = Digital, Start = Digital }

    class EntryWriter : CsvWriterBase
    {
        public EntryWriter(HeaderReader cs, string p1, System.Text.Encoding p2 ) : base(p1, p2) { pListener = cs; }
        protected override bool WriteEntry(string keyword, string RawDesk, bool HasDesk, string[] keywordParams, string BaseKeyword, string[] baseKeywordParams, string comment, string[] options, string catalogLine )
        {
            // Only the first empty-keyword entry is the header; once hasProcessedRoot is set,
            // later empty keywords fall through and become ordinary nodes with an empty keyword.
            // keywordParams must hold at least one item here.
            if (String.IsNullOrEmpty(keyword) == true && false == hasProcessedRoot)
            {
                pListener.SetupMetaData(keywordParams[0]);
                pListener.Comment = comment;
                hasProcessedRoot = true;
            }
            else
            {
                EntryBuilder node = new EntryBuilder(pListener, String.Empty, String.Empty);
                // Base keyword and raw descriptor are set only when present; baseKeywordParams and
                // options are read by Length, so they must not be null.
                if (!String.IsNullOrEmpty(BaseKeyword))
                    node.SetBaseKeyword(BaseKeyword);
                node.SetKeyword(keyword);
                if (HasDesk)
                    node.SetRawDescriptor(RawDesk);
                node.SetKeywordParams(keywordParams);
                node.SetComment(comment);
                for (uint i = 0; i < baseKeywordParams.Length; i++)
                    node.AddBaseKeywordValue(baseKeywordParams[i]);
                for (uint i = 0; i < options.Length; ++i)
                    node.AddCatalogOptions(options[i]);
                node.SetCatalogLines(catalogLine);
                pListener.AddDescriptor(node);
            }

            return true;
        }

        protected override bool WriteDeletedEntry(string[] rawCatalog, string flags, string[] comment, string notUsed, string[] autoComments )
        {
            RENDARENProject.UIText.CatalogDeletedEntry node = new RENDARENProject.UIText.CatalogDeletedEntry(new string[0]);
            
            // A null or empty flags string leaves the node's Flags as constructed.
            if (!String.IsNullOrEmpty(flags))
                node.Flags = flags;
            node.SetDeletedLines(rawCatalog);
            node.SetComment(notUsed);

            for (uint i = 0; i < autoComments.Length; i++)
                node.AddAutoComments(autoComments[i]);
            pListener.AddDeletedEntry(node);

            return true;
        }

        private HeaderReader pListener;
        private bool hasProcessedRoot;
    }

    class Iso88591Writer : CsvWriterBase
    {
        public Iso88591Writer(String s) : base(s, System.Text.Encoding.GetEncoding("iso-8859-1")) { charset = "iso-8859-1"; }
        public Iso88591Writer(System.IO.MemoryStream s) : base(s, System.Text.Encoding.GetEncoding("iso-8859-1")) { charset = "iso-8859-1"; }
        public String GetCharset() { return charset; }
        protected override bool ReadDirective(string keyword, string RawDesk, bool HasDesk, string[] keywordParams, string BaseKeyword, string[] baseKeywordParams, string comment, string[] options, string catalogLine)
        {
            // On the header, the charset comes from a fresh HeaderReader, and a value of "CHARSET"
            // keeps iso-8859-1. Until a header is read, GetCharset also returns iso-8859-1.
            if (String.IsNullOrEmpty(keyword) == true )
            {
                HeaderReader meta = new HeaderReader();
                meta.SetupMetaData(keywordParams[0]);
                charset = meta.Charset;
                if (charset == "CHARSET")
                    charset = "iso-8859-1";
                return false;
            }
            return true;
        }
        private String charset;
    }
}
