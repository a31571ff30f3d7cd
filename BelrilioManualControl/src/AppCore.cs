using System.Collections.Generic;
using Belrilio.ManualControl;
using Belrilio300.DataTypes;

namespace Belrilio
{
    /// <summary>
    /// The application's shared state and event routers. The routers are created before the
    /// application object, because ConnectionHandler's constructor subscribes to them.
    /// </summary>
    internal static class AppCore
    {
        public static readonly StateMachineRouter stateMachineRouter = new StateMachineRouter();
        public static readonly FileCore file = new FileCore();
        public static readonly TestBrowserCore testBrowser = new TestBrowserCore();
        public static readonly MeasureEventRouter measureEventRouter = new MeasureEventRouter();
        public static readonly ApplicationCore application = new ApplicationCore();

        /// <summary>
        /// The same object as application.
        /// </summary>
        public static ApplicationCore Application
        {
            get { return application; }
        }

        /// <summary>
        /// Voltage sources the connected instrument offers.
        /// </summary>
        public static List<string> VoltageSource = new List<string>();

        public static bool isBelrilio322;

        private static Bushings bushings;

        public static Bushings GetBushings()
        {
            return bushings;
        }

        public static void RestBushings()
        {
            bushings = null;
        }

        public static void AppBushings(SubNameplate sub)
        {
            bushings = sub as Bushings;
        }

        /// <summary>
        /// Releases the second serial port for a resistance read. The application holds no such
        /// port of its own here, so there is nothing to release.
        /// </summary>
        public static void CloseCOM2()
        {
        }

        public static void OpenCOM2()
        {
        }
    }
}
