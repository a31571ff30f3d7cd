namespace MODSClr
{
    public partial class MODSCore
    {
        public static MODS CreateInstance()
        {
            return new MODS();
        }

        /// <summary>
        /// Activation energy in eV of a material file; NaN when it can't be read.
        /// </summary>
        public static double GetFileActivationEnergy(string path)
        {
            Material m = Material.Read(path);
            return m == null ? double.NaN : m.ActivationEnergy;
        }

        /// <summary>
        /// Base temperature in °C of a material file; NaN when it can't be read.
        /// </summary>
        public static double GetFileBaseTemp(string path)
        {
            Material m = Material.Read(path);
            return m == null ? double.NaN : m.BaseTemp;
        }

        /// <summary>
        /// The native engine's core held nothing per instance; there is nothing to free here.
        /// </summary>
        private void FreeInstance()
        {
        }
    }
}
