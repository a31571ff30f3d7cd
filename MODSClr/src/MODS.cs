/*
 * Declares the error-method choices and two disposable partial classes that release their state
 * through FreeInstance. Each MODS Match overload builds a fresh MatchingInfo and forwards all its
 * arguments to MatchInfo, so callers never see that info object.
 */
using System;

namespace MODSClr
{
    public enum ErrorMethod : int
    {
        EmTanDelta = 0,
        EmEPrimBis = 1,
        EmCPrim = 2,
        EmCBis = 3,
        EmCombined = 4
    };

    public partial class MODS : IDisposable
    {
        /// <summary>
        /// Raw pointer to the native instance, usable only in an unsafe context.
        /// </summary>
        unsafe IMODSInstance* m_pInstance;

        public void Cache(int material, double freq, double temp)
        {
        }

        public void SetGeometry(double x, double y)
        {
        }


        public void SetGeometryLimit(double minx, double maxx, double miny, double maxy)
        {
        }

        /// <summary>
        /// c0, x, y, moist and cond are passed by ref so MatchInfo can update them in place; each
        /// one comes with its own min and max argument.
        /// </summary>
        public double Match(MeasureData[] measData, MeasureTimeData[] measTimeData,
			double delta, double step, ErrorMethod e,
            ref double c0, ref double x, ref double y,
            int mat1, double temp, ref double moist,
			int mat2, double perm, ref double cond,
			double min_c0, double max_c0,
			double min_x, double max_x,
			double min_y, double max_y,
			double min_moist, double max_moist,
			double min_cond, double max_cond)
        {
			MatchingInfo info=new MatchingInfo();

			return MatchInfo(measData, measTimeData, delta, step, e, ref info, ref c0, ref x, ref y, mat1,temp, ref moist, mat2, perm, ref cond,
				min_c0,max_c0,min_x,max_x,min_y,max_y,min_moist,max_moist,min_cond,max_cond);
        }
		 

		// return the result value
        public double Match(MeasureData[] measData, MeasureTimeData[] measTimeData, 
			double delta, double step, ErrorMethod e)
		{
            // The info object is local and dropped after the call, so only the returned double
            // reaches the caller.
            MatchingInfo info = new MatchingInfo();

			return MatchInfo(measData, measTimeData, delta, step, e, ref info);
        }

        #region IDisposable Support

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // FreeInstance runs whether disposing is true or false.
            FreeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            // After explicit disposal the garbage collector is told not to run a finalizer for
            // this object.
            GC.SuppressFinalize(this);
        }
        #endregion
	}

    public partial class MODSCore : IDisposable
    {
        /// <summary>
        /// With a private constructor, only code inside MODSCore can create instances.
        /// </summary>
        private MODSCore()
        {
        }

        #region IDisposable Support

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            FreeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
