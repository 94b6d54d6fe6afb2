/*
 * Wraps one SoftKeyPWD hardware-key object that all the static members share. It finds the key's
 * device path, reads the key's serial number as hex text and reads a string stored on the key.
 * Every SoftKeyPWD call here counts a return value of 0 as success.
 */
namespace RaldeRel
{
    public class DogHelper
    {
        private static SoftKeyPWD ytsoftkey;

        private static string _keypath;
        private static string RHKey;
        private static string RLKey;
        /// <summary>
        /// Searches for the device only while the cached path is blank, so once a key is found,
        /// later reads reuse that path without searching again.
        /// </summary>
        private static string KeyPath
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_keypath))
                {
                    ytsoftkey.FindPort(0, ref _keypath);
                    return _keypath;
                }
                return _keypath;
            }
        }

        static DogHelper()
        {
            ytsoftkey = new SoftKeyPWD();

            _keypath = "";

            RHKey = "111";
            RLKey = "111";
        }

        //检查加密锁都已经插入
        public static bool IsHas()
        {
            // Searches again on every call and overwrites the cached path, so later KeyPath reads
            // use whatever this search found.
            long ht = ytsoftkey.FindPort(0, ref _keypath);
            if (ht != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns both serial halves as 16 uppercase hex digits, high half first; for example, 255
        /// and 16 give "000000FF00000010". A nonzero result from the key gives an empty string.
        /// </summary>
        public static string GetID()
        {
            string strSnToReturn = string.Empty;    // default is string.Empty
            int nSnH = 0;                           // default is 0
            int nSnL = 0;                           // default is 0

            // Get SN;
            if (ytsoftkey.GetID(ref nSnH, ref nSnL, KeyPath) == 0)
                strSnToReturn = string.Format(@"{0}{1}", nSnH.ToString(@"X8"), nSnL.ToString(@"X8"));

            // return
            return strSnToReturn;
        }

        public static bool ReadString(out string value)
        {
            short length = 0;

                value = string.Empty;
                // Asks for 490 characters from offset 0, using the RHKey/RLKey pair set in the
                // static constructor. Any nonzero result makes the method return false.
                length = 10 * 49;

                if (ytsoftkey.YReadString(ref value,0, length, RHKey, RLKey, KeyPath) != 0)
                    return false;

            return true;
        }
    }
}
