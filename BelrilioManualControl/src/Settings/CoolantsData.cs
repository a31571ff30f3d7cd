namespace Belrilio.ManualControl.Settings
{
    /// <summary>
    /// The DF/PF limits of one Coolant1 as the analysis editor shows them: the band texts and
    /// limits at line frequency, at 1 Hz (_TD_1), at 0.1 Hz (_TD_01) and of the DF/PF change
    /// (_DFPFChange), with the capacitance change limit and the bounds of the edit boxes.
    /// </summary>
    public struct CoolantsData
    {
        public string Text;
        public string Unit;
        public string UnitText;
        public double Min;
        public double Max;
        public double capChange5020;

        public string GreenText;
        public double GreenValue;
        public string YellowText;
        public double YellowValue;
        public string OrangeText;
        public double OrangeValue;
        public string RedText;

        public string GreenText_TD_1;
        public double GreenValue_TD_1;
        public string YellowText_TD_1;
        public double YellowValue_TD_1;
        public string OrangeText_TD_1;
        public double OrangeValue_TD_1;
        public string RedText_TD_1;

        public string GreenText_TD_01;
        public double GreenValue_TD_01;
        public string YellowText_TD_01;
        public double YellowValue_TD_01;
        public string OrangeText_TD_01;
        public double OrangeValue_TD_01;
        public string RedText_TD_01;

        public string GreenText_DFPFChange;
        public double GreenValue_DFPFChange;
        public string YellowText_DFPFChange;
        public double YellowValue_DFPFChange;
        public string OrangeText_DFPFChange;
        public double OrangeValue_DFPFChange;
        public string RedText_DFPFChange;
    }
}
