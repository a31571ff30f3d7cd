using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Belrilio.Communication
{
    public class Md5
    {
        /// <summary>
        /// Returns the digest as 32 lowercase hex characters, two per byte of the 16-byte hash. The
        /// string overload hashes the UTF-8 bytes.
        /// </summary>
        public static string GetMD5( byte[] data )
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            //compute hash from the bytes of text
            byte[] res = md5.ComputeHash(data);

            //get hash result after compute it
            string MD5Str = string.Empty;
            for (int i = 0; i < res.Length; i++)
            {
                //change it into 2 hexadecimal digits
                //for each byte
                MD5Str += res[i].ToString("x2").ToLower();
                
            }
            return MD5Str;

        }

        public static string GetMD5( string data )
        {
            return GetMD5(Encoding.UTF8.GetBytes(data));
        }
    }
}
