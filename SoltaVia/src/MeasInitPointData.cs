namespace SoltaVia
{
    //
    // Container for data necessary for initializing of measurement-points.
    //
    public class MeasInitPointData
    {
        //
        // The measurement configuration of the measure point.
        //
	    public Belrilio300.DataTypes.MeasureSettings.Configuration config { get; set; }

        //
        // Holds the index of the measure point
        //
        public Belrilio300.DataTypes.InitMeasurePoint point { get; set; }
    }
}
