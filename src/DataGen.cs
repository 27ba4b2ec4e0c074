/*
 * Decides whether the license stored in the application settings is valid. IsLicensed hashes the
 * email and key with fixed text around them and compares the result with the stored hash, then
 * calls IsValid. IsValid relies on GetUserKeyId to turn the key's characters into a number, and a
 * result of -1 means the key is rejected.
 */
using System;
using System.Text;

namespace phd {
    class DataGen {
        static Random rand = new Random(DateTime.Now.TimeOfDay.Milliseconds);
        static readonly string key = 
            "HM7EWS2YTF3G8N9RB4VDP6KCL5AZ" +
            "HM7EWS2YTF3G8N9RB4VDP6KCL5AZ" +
            "HM7EWS2YTF3G8N9RB4VDP6KCL5AZ";

        static readonly string vector =
            "L5AZ" +
            "G8NS2YWT" +
            "RB4VDPF3" +
            "H6KC9M7E";
       

        internal static bool IsLicensed() {
            // LicenseEmail is stored in: Properties.Settings as properties
            // LicenseKey is stored in Properties.Settings as property
            // LicenseHash is stored in Properties.Settings as property

            string le = Properties.Settings.Default.LicenseEmail;
            string lk = Properties.Settings.Default.LicenseKey;
            string lh = Properties.Settings.Default.LicenseHash;

            // A missing or empty key fails before any hashing is done.
            if(lk == null || lk.Length == 0)
                return false;

            string hash = Hasher.HashString("#$%_" + le + lk + "_345");

            if (hash != lh)
                return false;

            if(!IsValid(lk))
                return false;

            return true;
        }


         internal static long GetUserKeyId(string userKey){
            try {
                string mykey2 = userKey.Replace("-", "").ToUpper();

                // The first character's position in vector sets the start offset i for every
                // lookup in key. If the character is not in vector, i is -1 and IndexOf throws, so
                // the catch returns -1.
                int i = DataGen.vector.IndexOf(mykey2.Substring(0, 1));
           

             // Keys with fewer than 20 characters after removing dashes throw here and yield -1.
             string k = mykey2.Substring(1, 19);
             System.Text.StringBuilder sb = new StringBuilder(19);
                int ii;

             for (int j = 0; j < k.Length; j++) {
                 // Each character is looked up in key from offset i, and its position minus i and
                 // j is appended to pos; for example, a match at i+j appends 0.
                 ii = key.IndexOf(k.Substring(j, 1), i) - i - j;
                 sb.Append(ii.ToString());
             }
             string pos = sb.ToString();

             //here we extract user id
             long l = -1;
             // Text that is not a number or is too large for a long leaves l at -1.
             if (!long.TryParse(pos, out l)) {
                 l = -1;
             }
             return l;

            } catch {
                return -1;
            }

        }

        internal static bool IsValid(string userKey) {
            try {
                
                // we just extract user id and if valid number then return true
                long l = GetUserKeyId(userKey);
                // Zero and every positive id count as valid.
                if (l > -1)
                    return true;
                return false;

            } catch { 
                return false;
            }
        }
    }
}
