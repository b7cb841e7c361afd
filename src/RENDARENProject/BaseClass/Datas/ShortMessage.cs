/*
 * A numbered text slot whose ID is fixed at construction and whose text can be replaced freely.
 */
namespace RENDARENProject.BaseClass.Datas
{
    internal class ShortMessage
    {
        private int id;
        private string text;

        public int ID
        {
            get
            {
                return this.id;
            }
        }

        internal static int InvaildID
        {
            get
            {
                return 0xff;
            }
        }

        internal int Length
        {
            get
            {
                // Null and empty text both count as length 0, which MessageBank uses to skip
                // unused slots; otherwise the result is the UTF-16 character count.
                if (string.IsNullOrEmpty(this.Text))
                {
                    return 0;
                }
                return this.text.Length;
            }
        }

        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }

        public ShortMessage(int id)
        {
            this.id = id;
        }
    }
}
