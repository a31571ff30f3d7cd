/*
 * Lists the kinds of unit a measured value can carry, with zero meaning no unit set.
 */
namespace Belrilio.Parser.Data
{
	public enum DataUnit
	{
		NoDefined   = 0,
		Frequency   = 1,
		AngleRad    = 2,
		AngleDeg    = 3,
		TempK       = 4,
		TempC       = 5,
		TempF       = 6,
		Impedance   = 7,
		GeomCap     = 8,
		RMS         = 9,
		Peak        = 10,
		TransferFunc= 11,
		Config      = 12
	}
}
