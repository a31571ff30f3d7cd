/*
 * Caches the latest measurement status from the application's measurement event router for
 * display. The constructor subscribes two handlers: an info event copies the configuration, sample
 * counts, amplitude, frequency, channel readings and gains into properties, and the finished event
 * clears them. After each event, an attached Form is told to refresh and reads those properties
 * itself.
 */
using Belrilio.Parser;
using SoltaVia;


namespace Belrilio.ManualControl.MeasInfo
{
    public class MeasInfoController
    {
        /// <summary>
        /// Shown as the configuration text when the event's configuration cannot be converted to a
        /// string.
        /// </summary>
        private const string None = "None";
        internal MeasInfoForm Form { get; set; }
        internal double? RemainSamples { get; private set; }
        internal double? TotalSamples { get; private set; }
        internal string Config { get; private set; }
        internal double? Amplitude { get; private set; }
        internal double? Frequency { get; private set; }
        internal double? U0 { get; private set; }
        internal double? U2 { get; private set; }
        internal double? I1 { get; private set; }
        internal double? I3 { get; private set; }
        internal string EM1Gain { get; private set; }
        internal string EM2Gain { get; private set; }

        /// <summary>
        /// Whether a remade DC sweep reads the test object's resistance from the BA311 meter, and
        /// the serial port of that meter; both are user settings.
        /// </summary>
        internal bool EnforceInstrument
        {
            // A missing setting falls back to "false". A stored value other than true or false (in
            // any letter case) makes bool.Parse throw FormatException to the caller.
            get { return bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("BA311", "EnforceInstrument", "false")); }
        }

        internal string BA311COMPort
        {
            get { return Jalrera.Settings.SettingsManager.UserSettings.Get("BA311", "COMPort", ""); }
        }


        public MeasInfoController()
        {
            AppCore.measureEventRouter.MeasInfoEvent += 
                new System.EventHandler<SoltaVia.MeasInfoEventArgs>(measureEventRouter_MeasInfoEvent);
            AppCore.measureEventRouter.MeasFinishedEvent +=
                new System.EventHandler<SoltaVia.MeasFinishedEventArgs>(measureEventRouter_MeasFinishedEvent);
        }


        private void measureEventRouter_MeasInfoEvent(object sender, MeasInfoEventArgs e)
        {
            try{
                // Preset so that a failure inside ConfigToString leaves "None" while the fields
                // below are still copied.
                Config = None;
                try
                {
                    Config = Belrilio300.DataTypes.MeasureSettings.ConfigToString(e.Config);
                }
                catch
                {

                }


                RemainSamples = e.RemainSamples;
                TotalSamples = e.TotalSamples;
                Amplitude = e.Amplitude;
                Frequency = e.Frequency;
                U0 = e.VoltageChannel0;
                U2 = e.VoltageChannel2;
                I1 = e.CurrentChannel1;
                I3 = e.CurrentChannel3;
                EM1Gain = e.EM1Gain.ToString();
                EM2Gain = e.EM2Gain.ToString();

            }
            catch
            {
                // Any other failure while copying clears the configuration, readings and gains;
                // the form is still refreshed below.
                SetNull();
            }
            // Values are cached even with no form attached, so a form set later can still read
            // them.
            if (Form != null)
            {
                Form.UpdateInfo();
            }
        }


        private void SetNull()
        {
            Config = null;
            Amplitude = null;
            Frequency = null;
            U0 = null;
            U2 = null;
            I1 = null;
            I3 = null;
            EM1Gain = null;
            EM2Gain = null;
        }


        private void measureEventRouter_MeasFinishedEvent(object sender, MeasFinishedEventArgs e)
        {
            // Ending a measurement leaves the form showing empty readings until the next info
            // event arrives.
            SetNull();
            if (Form != null)
            {
                Form.UpdateInfo();
            }
        }
    }




}
