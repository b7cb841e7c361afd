/*
 * Holds the parts of one such entry. The constructor takes its line array; later setters replace
 * that array, the comment or the flags outright, while each automatic comment is appended in call
 * order.
 */
#region

using System.Collections.Generic;

#endregion

namespace RENDARENProject.UIText
{
    /// <summary>
    /// An obsolete ("#~") entry of a PO catalog, kept as its raw lines with its flags and comments.
    /// </summary>
    internal class CatalogDeletedEntry
    {
        public CatalogDeletedEntry(string[] deletedLines)
        {
            // The array reference is stored, not copied, so later changes the caller makes to its
            // elements show here too.
            this.deletedLines = deletedLines;
        }

        public string Flags
        {
            get
            {
                return this.flags;
            }
            set
            {
                this.flags = value;
            }
        }

        public void SetDeletedLines(string[] val)
        {
            this.deletedLines = val;
        }

        public void SetComment(string val)
        {
            this.comment = val;
        }

        public void AddAutoComments(string val)
        {
            this.autoComments.Add(val);
        }

        private string flags;

        private string[] deletedLines;

        private string comment;

        /// <summary>
        /// This list is created with the object, so AddAutoComments can append on its first call,
        /// and repeated values are kept.
        /// </summary>
        private List<string> autoComments = new List<string>();
    }
}
