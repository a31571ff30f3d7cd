/*
 * Holds at most one SplashForm and forwards show, close and status-text calls to it, ignoring them
 * when no form is open.
 */
namespace Belrilio.ManualControl
{
    public static class SplashScreen
    {
        static SplashForm sf;
        /// <summary>
        /// Stays true after closing, so a later ShowSplashScreen call never reopens the splash.
        /// </summary>
        static bool closed;

        public static void ShowSplashScreen()
        {
            if(sf == null && !closed)
            {
                sf = new SplashForm();
                sf.ShowSplash();
            }
        }

        public static void CloseSplashScreen()
        {
            closed = true;
            if (sf != null)
            {
                sf.CloseSplash();
                sf = null;
            }
        }

        public static void UdpateStatusText(string text)
        {
            if (sf != null)
            {
                sf.UdpateStatusText(text);
            }
        }
        public static void UdpateStatusTextWithStatus(string text, TypeOfMessage tom)
        {
            if (sf != null)
            {
                sf.UdpateStatusTextWithStatus(text, tom);
            }
        }
    }
}
