namespace Belrilio.Communication
{
    // JSON command format
    public class JsonException
    {
        /// <summary>
        /// Field name matches the JSON key, so it must stay lowercase for deserialization.
        /// </summary>
        public string exception = null;
    }
}
