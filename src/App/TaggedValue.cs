/*
 * Holds a Visibility paired with any object; Set stores both, Reset restores default and null, and
 * the getters read them back.
 */
#region


#endregion

namespace App
{
    internal class TaggedValue
    {
        public void Reset()
        {
            this.source = default(Visibility);
            this.value = null;
        }

        public void Set(Visibility visibility, object object_1)
        {
            this.source = visibility;
            this.value = object_1;
        }

        internal Visibility GetSource()
        {
            return this.source;
        }

        public object GetValue()
        {
            return this.value;
        }

        private Visibility source;

        private object value;
    }
}
