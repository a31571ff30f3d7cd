using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Helper class that holds a list of types known for serialization.
    /// </summary>
    public sealed class KnownTypes
    {
        #region Public accessor
        /// <summary>
        /// A shared mutable static list; it starts empty and nothing in this class fills it, so any
        /// entries come from other code.
        /// </summary>
        public static List<Type> Types = new List<Type>();
        #endregion
    }
}
