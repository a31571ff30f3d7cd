/*
 * Converts between UTF-8 text and Base64, returning null instead of throwing when a conversion
 * fails.
 */
namespace Belrilio.Communication
{
	using System;
    using System.Text;
    using System.Security;
    using System.Security.Cryptography;

    public class Base64
    {
        public static string Decode(StringBuilder data)
        {
            string result = null;
            byte[] bytes = null;
            try
            {
                bytes = Convert.FromBase64String(data.ToString());
                result = Encoding.UTF8.GetString(bytes);
            }
            catch (Exception)
            {
            }

            // Stays null when the input is not valid Base64, because the exception is swallowed.
            return result;
        }

        public static string Encode(string data)
        {
            try
            {
                // InsertLineBreaks wraps the output every 76 characters; a null input throws
                // inside the try and gives null.
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(data), Base64FormattingOptions.InsertLineBreaks);
            }
            catch(Exception)
            {
                return null;
            }
        }
    }
}
