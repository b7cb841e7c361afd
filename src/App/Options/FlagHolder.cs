/*
 * Holds one boolean behind a get and set method pair, starting as false.
 */
namespace App.Options
{
    class FlagHolder
    {
        private bool flag;
        public bool GetFlag()
        {
            return flag;
        }
        public void SetFlag(bool value)
        {
            flag = value;
        }
        public FlagHolder()
        {
            this.SetFlag(false);
        }
    }
}
