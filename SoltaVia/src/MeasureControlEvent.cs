/*
 * Declares a callback signature that receives a MeasureControl and event arguments.
 */
using System;
using System.Windows.Forms;

namespace SoltaVia
{
    public delegate void MeasureControlEvent(MeasureControl mc, EventArgs args);

}
