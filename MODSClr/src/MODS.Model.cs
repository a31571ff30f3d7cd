using System.Collections.Generic;
using System.Diagnostics;
using System.Numerics;

namespace MODSClr
{
    /// <summary>
    /// The model itself: a plain X-Y model of an oil-paper duct. A share X of the duct width is
    /// barrier, a share Y of the remaining width is spacer, both of the loaded paper material;
    /// the rest is oil of the given permittivity and conductivity. Results are relative
    /// permittivities, so C = C0 · ε.
    /// </summary>
    public partial class MODS
    {
        /// <summary>
        /// Materials in the order they were loaded; the index is the mat1 argument.
        /// </summary>
        private readonly List<Material> mMaterials = new List<Material>();

        /// <summary>
        /// Start values, material, temperature and limits of the last full MatchInfo call, which
        /// the short form repeats: c0, x, y, mat1, temp, moist, mat2, perm, cond, then the limits.
        /// </summary>
        private double[] mLastMatch;

        /// <summary>
        /// Loads a material file (*.mpf) and returns its index, or -1 when it can't be read.
        /// </summary>
        public int LoadMaterial1(string path)
        {
            Material m = Material.Read(path);
            if (m == null)
            {
                return -1;
            }
            mMaterials.Add(m);
            return mMaterials.Count - 1;
        }

        /// <summary>
        /// Unloads the material at index and every one loaded after it.
        /// </summary>
        public void UnloadMaterial1(int index)
        {
            mMaterials.RemoveRange(index, mMaterials.Count - index);
        }

        /// <summary>
        /// The model at each frequency, in order: epsilon.re = ε', epsilon.im = ε'' (the callers
        /// negate it to the sign of the measured −C''). mat2 is not read: the oil is given by perm
        /// and cond (S/m); temp in °C, moist in %.
        /// </summary>
        public ModelData[] CalculateModel(double[] freq, double x, double y, int mat1, double temp, double moist, int mat2, double perm, double cond)
        {
            Material paper = mMaterials[mat1];
            ModelData[] result = new ModelData[freq.Length];
            for (int i = 0; i < freq.Length; i++)
            {
                Complex eps = Permittivity(paper, freq[i], x, y, temp, moist, perm, cond);
                result[i] = new ModelData(freq[i], new ComplexC(eps.Real, -eps.Imaginary));
            }
            return result;
        }

        private static Complex Permittivity(Material paper, double freq, double x, double y, double temp, double moist, double perm, double cond)
        {
            Complex p = paper.Permittivity(freq, temp, moist);
            Complex oil = new Complex(perm, -cond / (Material.Epsilon0 * 2 * System.Math.PI * freq));
            return y * p + (1 - y) / ((1 - x) / oil + x / p);
        }

        /// <summary>
        /// The model current at each measured time after a voltage step of the measured voltage:
        /// i(t) = C0 · U · 2/π · ∫ ε''(ω) sin(ωt) dω, with ε'' taken piecewise linear in ω on a
        /// grid of 20 points a decade from 1e-8 Hz to 1e4 Hz.
        /// </summary>
        public ModelTimeData[] TransformModel(MeasureTimeData[] measTimeData, double c0, double x, double y, int mat1, double temp, double moist, int mat2, double perm, double cond)
        {
            Material paper = mMaterials[mat1];
            const int n = 241;
            double[] w = new double[n];
            double[] loss = new double[n];
            for (int j = 0; j < n; j++)
            {
                double f = 1e-8 * System.Math.Pow(10, j / 20.0);
                w[j] = 2 * System.Math.PI * f;
                loss[j] = -Permittivity(paper, f, x, y, temp, moist, perm, cond).Imaginary;
            }
            ModelTimeData[] result = new ModelTimeData[measTimeData.Length];
            for (int i = 0; i < measTimeData.Length; i++)
            {
                double t = measTimeData[i].time;
                double sum = 0;
                for (int j = 0; j < n - 1; j++)
                {
                    double slope = (loss[j + 1] - loss[j]) / (w[j + 1] - w[j]);
                    sum += (loss[j] * System.Math.Cos(w[j] * t) - loss[j + 1] * System.Math.Cos(w[j + 1] * t)) / t
                        + slope * (System.Math.Sin(w[j + 1] * t) - System.Math.Sin(w[j] * t)) / (t * t);
                }
                result[i] = new ModelTimeData(t, c0 * measTimeData[i].voltage * 2 / System.Math.PI * sum);
            }
            return result;
        }

        /// <summary>
        /// The root mean square of the relative deviations between measurement and model: of
        /// tan δ (EmTanDelta), C' and C'' (EmEPrimBis), C' (EmCPrim), C'' (EmCBis), or tan δ and
        /// the time-domain current (EmCombined). The model comes with epsilon.im negated, as the
        /// callers hold it, so it has the sign of the measured −C''.
        /// </summary>
        public double CalculateError(MeasureData[] measData, MeasureTimeData[] measTimeData, ModelData[] modelData, ModelTimeData[] modelTimeData, double c0, ErrorMethod e)
        {
            double sum = 0;
            int count = 0;
            for (int i = 0; i < measData.Length; i++)
            {
                double cPrim = measData[i].complexc.re;
                double cBis = -measData[i].complexc.im;
                double mPrim = c0 * modelData[i].epsilon.re;
                double mBis = -c0 * modelData[i].epsilon.im;
                double d;
                if (e == ErrorMethod.EmTanDelta || e == ErrorMethod.EmCombined)
                {
                    d = (mBis / mPrim) / (cBis / cPrim) - 1;
                    sum += d * d;
                    count++;
                }
                if (e == ErrorMethod.EmEPrimBis || e == ErrorMethod.EmCPrim)
                {
                    d = mPrim / cPrim - 1;
                    sum += d * d;
                    count++;
                }
                if (e == ErrorMethod.EmEPrimBis || e == ErrorMethod.EmCBis)
                {
                    d = mBis / cBis - 1;
                    sum += d * d;
                    count++;
                }
            }
            if (e == ErrorMethod.EmCombined && measTimeData != null && modelTimeData != null)
            {
                for (int i = 0; i < measTimeData.Length; i++)
                {
                    double d = modelTimeData[i].current / measTimeData[i].current - 1;
                    sum += d * d;
                    count++;
                }
            }
            return System.Math.Sqrt(sum / count);
        }

        /// <summary>
        /// C0 in F from measured points and the model at their frequencies: the mean of C' / ε'.
        /// </summary>
        public double CalculateC0(MeasureData[] measData, ModelData[] modelData)
        {
            double sum = 0;
            for (int i = 0; i < measData.Length; i++)
            {
                sum += measData[i].complexc.re / modelData[i].epsilon.re;
            }
            return sum / measData.Length;
        }

        /// <summary>
        /// Repeats the last full fit on new data, starting from its result. NaN before any fit.
        /// </summary>
        public double MatchInfo(MeasureData[] measData, MeasureTimeData[] measTimeData, double delta, double step, ErrorMethod e, ref MatchingInfo info)
        {
            double[] p = mLastMatch;
            if (p == null)
            {
                info.error = double.NaN;
                info.foundmin = false;
                return double.NaN;
            }
            double c0 = p[0], x = p[1], y = p[2], moist = p[5], cond = p[8];
            return MatchInfo(measData, measTimeData, delta, step, e, ref info, ref c0, ref x, ref y, (int)p[3], p[4], ref moist, (int)p[6], p[7], ref cond,
                p[9], p[10], p[11], p[12], p[13], p[14], p[15], p[16], p[17], p[18]);
        }

        /// <summary>
        /// The bounded fit: searches X, Y, moisture and conductivity within their limits for the
        /// least error (a parameter with min == max stays fixed). C0 (F) is not searched: unless
        /// fixed, each model takes the C0 of CalculateC0, held within its limits. Each searched
        /// parameter is scaled to 0..1 over its limits (conductivity on a log scale when its
        /// lower limit is positive). A pattern search: it moves one parameter at a time by ±step,
        /// keeps moves that lower the error and then goes on in their direction, halves the step
        /// when no move helps, and ends when the step falls below delta (or after maxEvaluations
        /// models). A minimum counts as found when it ended on the step with no free parameter at
        /// a limit.
        /// </summary>
        public double MatchInfo(MeasureData[] measData, MeasureTimeData[] measTimeData, double delta, double step, ErrorMethod e, ref MatchingInfo info,
            ref double c0, ref double x, ref double y, int mat1, double temp, ref double moist, int mat2, double perm, ref double cond,
            double min_c0, double max_c0, double min_x, double max_x, double min_y, double max_y,
            double min_moist, double max_moist, double min_cond, double max_cond)
        {
            const int maxEvaluations = 20000;
            Stopwatch watch = Stopwatch.StartNew();
            bool fitC0 = min_c0 != max_c0;
            double[] min = { min_c0, min_x, min_y, min_moist, min_cond };
            // C0 stays out of the search (max == min); Error sets it when it is free.
            double[] max = { min_c0, max_x, max_y, max_moist, max_cond };
            bool[] log = { min_c0 > 0, false, false, false, min_cond > 0 };
            double[] start = { c0, x, y, moist, cond };
            double[] u = new double[5];
            for (int k = 0; k < 5; k++)
            {
                u[k] = max[k] == min[k] ? 0
                    : double.IsNaN(start[k]) ? 0.5
                    : System.Math.Min(1, System.Math.Max(0, log[k]
                        ? System.Math.Log(start[k] / min[k]) / System.Math.Log(max[k] / min[k])
                        : (start[k] - min[k]) / (max[k] - min[k])));
            }

            double[] freq = new double[measData.Length];
            for (int i = 0; i < measData.Length; i++)
            {
                freq[i] = measData[i].freq;
            }
            bool useTime = e == ErrorMethod.EmCombined && measTimeData != null && measTimeData.Length > 0;
            double[] Values(double[] v)
            {
                double[] p = new double[5];
                for (int k = 0; k < 5; k++)
                {
                    p[k] = max[k] == min[k] ? min[k]
                        : log[k] ? min[k] * System.Math.Pow(max[k] / min[k], v[k])
                        : min[k] + v[k] * (max[k] - min[k]);
                }
                return p;
            }
            double Error(double[] p)
            {
                ModelData[] model = CalculateModel(freq, p[1], p[2], mat1, temp, p[3], mat2, perm, p[4]);
                foreach (ModelData m in model)
                {
                    m.epsilon.im = -m.epsilon.im;
                }
                if (fitC0)
                {
                    p[0] = System.Math.Min(max_c0, System.Math.Max(min_c0, CalculateC0(measData, model)));
                }
                ModelTimeData[] modelTime = useTime ? TransformModel(measTimeData, p[0], p[1], p[2], mat1, temp, p[3], mat2, perm, p[4]) : null;
                return CalculateError(measData, measTimeData, model, modelTime, p[0], e);
            }

            int evaluations = 0;
            double s = step;
            // Moves each free parameter of point by ±s, keeping each move that lowers err.
            double[] Explore(double[] point, ref double err)
            {
                double[] v = (double[])point.Clone();
                for (int k = 0; k < 5; k++)
                {
                    if (max[k] == min[k])
                    {
                        continue;
                    }
                    foreach (int dir in new int[] { 1, -1 })
                    {
                        double old = v[k];
                        v[k] = System.Math.Min(1, System.Math.Max(0, old + dir * s));
                        if (v[k] == old)
                        {
                            continue;
                        }
                        double moved = Error(Values(v));
                        evaluations++;
                        if (moved < err)
                        {
                            err = moved;
                            break;
                        }
                        v[k] = old;
                    }
                }
                return v;
            }

            double best = Error(Values(u));
            while (s >= delta && evaluations < maxEvaluations)
            {
                double err = best;
                double[] next = Explore(u, ref err);
                if (!(err < best))
                {
                    s /= 2;
                }
                // While the moves help, go on in their direction and explore from there.
                while (err < best && evaluations < maxEvaluations)
                {
                    double[] pattern = new double[5];
                    for (int k = 0; k < 5; k++)
                    {
                        pattern[k] = System.Math.Min(1, System.Math.Max(0, 2 * next[k] - u[k]));
                    }
                    u = next;
                    best = err;
                    err = Error(Values(pattern));
                    evaluations++;
                    next = Explore(pattern, ref err);
                }
            }

            bool atLimit = false;
            for (int k = 0; k < 5; k++)
            {
                atLimit |= max[k] != min[k] && (u[k] == 0 || u[k] == 1);
            }
            double[] found = Values(u);
            // The found model's C0 (found[0] is set by Error).
            Error(found);
            atLimit |= fitC0 && (found[0] == min_c0 || found[0] == max_c0);
            c0 = found[0];
            x = found[1];
            y = found[2];
            moist = found[3];
            cond = found[4];
            mLastMatch = new double[] { c0, x, y, mat1, temp, moist, mat2, perm, cond,
                min_c0, max_c0, min_x, max_x, min_y, max_y, min_moist, max_moist, min_cond, max_cond };

            info.error = best;
            info.foundmin = s < delta && !atLimit;
            info.time = watch.Elapsed.TotalSeconds;
            return best;
        }

        private void FreeInstance()
        {
            mMaterials.Clear();
        }
    }
}
