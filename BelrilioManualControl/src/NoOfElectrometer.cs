/*
 * Holds process-wide static fields; NoElectrometer starts at 0 and Connect sets it to 1 or 2 after
 * probing.
 */
namespace Belrilio.ManualControl
{
    public static class NoOfElectrometer
    {
        public static int NoElectrometer = 0;
        public static bool metod = true;
        public static bool firstLoop =true;
        public static bool firstLooppassed=false;
        public static bool secondLoop = false;
        public static int TottimeRequired = 0;
        public static int PrevtimeRequired = 0;
    }
}
