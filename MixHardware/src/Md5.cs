/*
 * Computes MD5 digests as 32 lowercase hex characters, two for each of the 16 hash bytes. The
 * string overload hashes the UTF-8 bytes, the same form Xvu compares with checksums the device
 * returns.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace MixHardware
{
   class Md5
   {
      public static string GetMD5(byte[] data)
      {
         MD5CryptoServiceProvider md5CSP = new MD5CryptoServiceProvider();

         byte[] hash = md5CSP.ComputeHash(data);
         string hashCode = String.Empty;
         for (int i = 0; i < hash.Length; i++)
         {
            hashCode += hash[i].ToString("x2").ToLower();
         }

         return hashCode;
      }

      public static string GetMD5(string data)
      {
         return GetMD5(Encoding.UTF8.GetBytes(data));
      }
   }
}
