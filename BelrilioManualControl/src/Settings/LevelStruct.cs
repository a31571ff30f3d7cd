/*
 * Holds one analyzer level with a minimum and a maximum value. Each public property forwards to a
 * protected virtual getter or setter. Subclasses can override those methods to change how values
 * are stored or checked, and callers of the properties stay the same.
 */
namespace Belrilio.ManualControl.Settings
{
    public class LevelStruct
    {
        AnalyzingSettings.AnalyzingLevels level;
        double min, max;

        public AnalyzingSettings.AnalyzingLevels Level
        {
            get { return getLevel(); }
            set { setLevel(value); }
        }
        public double Min
        {
            get { return getMin(); }
            set { setMin(value); }
        }
        public double Max
        {
            get { return getMax(); }
            set { setMax(value); }
        }

        /// <summary>
        /// Nothing here ties Min to Max or to the level thresholds; the base class stores each
        /// value as given.
        /// </summary>
        protected virtual void setLevel(AnalyzingSettings.AnalyzingLevels value) { level = value; }
        protected virtual AnalyzingSettings.AnalyzingLevels getLevel() { return level; }

        protected virtual void setMin(double value) { min = value; }
        protected virtual void setMax(double value) { max = value; }
        protected virtual double getMin() { return min; }
        protected virtual double getMax() { return max; }
    }
}
