/*
 * Declares internal callback signatures for received media data and for a closed ConnectionMedia.
 */
namespace Belrilio.Communication
{
    internal delegate void MediaDataReceived(byte[] buffer, int length);
    internal delegate void MediaClosed(ConnectionMedia media);
}
