/*
 * An entry with an ID, a key ID, a name, a key made of random hex digits, and a link to the
 * EncryptDataList that added it. Both constructors build the key from a shared cryptographic
 * random generator, one digit per call to NextKeyDigit. The plain ID and Name setters accept
 * anything, while TrySetName and TrySetId first ask the owner list whether the value is taken.
 */
using System;
using System.Text;
using App.Options;

namespace RENDARENProject.BaseClass.Datas
{
    class EncryptData : IComparable
    {
        private int nID;
        private int nKeyID;
        private string sName;
        private string sKey;
        private EncryptDataList pOwner;

        private static readonly System.Security.Cryptography.RandomNumberGenerator keyRandom = new System.Security.Cryptography.RNGCryptoServiceProvider();

        /// <summary>
        /// The ID given to the placeholder entry that EncryptDataList.GetAllWithNone puts first.
        /// </summary>
        public static int InvaildID
        {
            get
            {
                return 255;
            }
        }
        /// <summary>
        /// 唯一标识
        /// </summary>
        public int ID
        {
            get
            {
                return nID;
            }
            set
            {
                nID = value;
            }
        }
        /// <summary>
        /// key唯一标识
        /// </summary>
        public int KeyID
        {
            get
            {
                return nKeyID;
            }
            set
            {
                nKeyID = value;
            }
        }
        public string Name
        {
            get
            {
                return sName;
            }
            set
            {
                sName = value;
            }
        }
        public string Key
        {
            get
            {
                return sKey;
            }
            set
            {
                sKey = value;
            }
        }
        internal EncryptDataList Owner
        {
            get
            {
                return pOwner;
            }
            set 
            {
                pOwner = value;
            }
        }
        //结构
        public EncryptData()
        {
            this.ID = 0;
            this.KeyID = 1;
            this.Name = null;
            this.Key = string.Empty;

            System.Threading.Thread.Sleep(1);
            for (int i = 0; i < 10; i++)
            {
                this.Key += string.Format("{0:X}", NextKeyDigit());
            }
           
        }
        public EncryptData(int nKeyLen)
        {
            // Unlike the default constructor, this one leaves KeyID at zero; a key length of zero
            // or less gives an empty key.
            this.ID = 0;
            this.Name = null;
            this.Key = string.Empty;

            System.Threading.Thread.Sleep(1);
            for (int i = 0; i < nKeyLen; i++)
            {
                this.Key += string.Format("{0:X}", NextKeyDigit());
            }
        }

        private static int NextKeyDigit()
        {
            byte[] buffer = new byte[1];
            // Bytes 240 to 255 are redrawn so the remaining 240 values split evenly into 15 groups
            // of 16, making each result from 1 to 15 equally likely; byte 17 gives 17 % 15 + 1 =
            // 3.
            do
            {
                keyRandom.GetBytes(buffer);
            }
            while (buffer[0] >= 240);
            // Formatted with {0:X}, 1 to 15 become the single hex digits 1 to F, so a key never
            // contains 0.
            return buffer[0] % 15 + 1;
        }

        /// <summary>
        /// 名称重复
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public bool TrySetName(string sName)
        {
            // The owner check includes this entry itself, so setting the name it already has
            // returns false.
            if (this.Owner != null)
            {
                if (!this.Owner.ContainsName(sName))
                {
                    this.Name = sName;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                this.Name = sName;
                return true;
            }
        }
        public bool TrySetId(int nID)
        {
            // Same rule as TrySetName: reusing the entry's current ID fails while it is in a list.
            if (this.Owner != null)
            {
                if (!this.Owner.ContainsId(nID))
                {
                    this.ID = nID;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                this.ID = nID;
                return true;
            }
        }

        public int CompareTo(object obj)
        {
            // Null or a non-EncryptData argument returns 1.
            EncryptData ainfo = obj as EncryptData;
            if (ainfo != null)
            {
                return this.Name.CompareTo(ainfo.Name);
            }
            return 1;
        }
    }
}
