/*
 * Holds the state of a Windows Forms dialog that is declared as a partial class. Callers set a
 * colour, measurement and time arrays, match settings, sweep text and a voltage amplitude through
 * properties, and the form also keeps private graph curves and the controls it lays out. The only
 * logic here is in the MeasureData setter. It stores the array and at once derives DataAtLineFreq
 * from that array and the configured net frequency, so both fields change together on each
 * assignment. Many input controls are public fields, so code outside the form can read or set them
 * directly.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MODSClr;
using Gettext;
using Belrilio300.DataTypes;
using Belrilio.Controls;
using GraphClr;
using Jalrera.Settings;
using SoltaVia;

namespace Belrilio.ManualControl.MODS
{
    public partial class MODSDialog : Form
    {
        /// <summary>
        /// Plain auto-property with no check; it holds the default Color until a caller assigns
        /// one.
        /// </summary>
        public Color MeasureColor { get; set; }

        /// <summary>
        /// Backed by measureData; assigning a new array through this property is the path that
        /// recomputes DataAtLineFreq.
        /// </summary>
        public MODSClr.MeasureData[] MeasureData
        {
            // Returns the stored array reference itself, so a caller that edits elements in place
            // changes what the dialog holds without running the setter, and DataAtLineFreq is not
            // recomputed.
            get { return measureData; }
            set
            {
                // The array is stored before the derived value is computed, so any code reached
                // from GetMeasDataAtFreq that reads MeasureData already sees the new array.
                measureData = value;
                // Settings.Settings.NetFreq is read at the moment of assignment, so a later change
                // to that setting leaves DataAtLineFreq as it was until MeasureData is assigned
                // again. A null array is handed to GetMeasDataAtFreq as is, with no check at this
                // point.
                DataAtLineFreq = GetMeasDataAtFreq(value, Settings.Settings.NetFreq);
            }
        }

        /// <summary>
        /// Auto-property with no validation; the array the caller sets, null included, is kept as
        /// given.
        /// </summary>
        public Belrilio300.DataTypes.DCChannelPoint[] TimeData { get; set; }

        /// <summary>
        /// Stored as given, with no copy and no check.
        /// </summary>
        public Belrilio300.DataTypes.MatchSettings MatchSettings { get; set; }

        private Belrilio300.DataTypes.MeasurementObject mMeasurementObject;
        private GraphClr.GraphCurve mTime, mTimeMeasure;
        /// <summary>
        /// The curve fields come in groups named Temp, Model and Measure that share the suffixes
        /// Cprim, Cbis, DF and PF. The checkCprim, checkCbis, checkDF and checkPF boxes, and their
        /// T-suffixed twins, use the same suffixes.
        /// </summary>
        private GraphClr.GraphCurve mTempCprim, mTempCbis, mTempDF, mTempPF;
        private GraphClr.GraphCurve mModelCprim, mModelCbis, mModelPF, mModelDF,mModel;
        private GraphClr.GraphCurve mMeasureCprim, mMeasureCbis, mMeasurePF, mMeasureDF,mMeasure;
        private GraphClr.GraphCurve mTmpCurve;
        /// <summary>
        /// Backing field for MeasureData, written by that property's setter together with
        /// DataAtLineFreq.
        /// </summary>
        private MODSClr.MeasureData[] measureData;
        /// <summary>
        /// Holds the setter's cached result for the array in measureData. Writing it anywhere else
        /// would let it drift from measureData until the next assignment. Before the first
        /// assignment it holds the default value of MODSClr.MeasureData.
        /// </summary>
        private MODSClr.MeasureData DataAtLineFreq;

        /// <summary>
        /// Auto-property with no check; the text is kept exactly as the caller sets it.
        /// </summary>
        public string SweepInfo { get; set; }
        /// <summary>
        /// Auto-property with no range check, so zero or negative amplitudes are stored unchanged.
        /// </summary>
        public double VoltageAmplitude { get; set; }

        private bool updatingCondText = false;
        private bool updateGeoLimits = false;

        private System.ComponentModel.IContainer components;
        private GraphClr.GraphControl graphControl1;
        private GraphClr.GraphControl graphControl4;
        private System.Windows.Forms.SplitContainer splitter;
        private System.Windows.Forms.GroupBox groupBoxMatch;
        /// <summary>
        /// A public field rather than a property, so outside code can reach the combo box, its
        /// items and its events directly. The other public controls declared below work the same
        /// way, and the form cannot intercept writes to them.
        /// </summary>
        public System.Windows.Forms.ComboBox comboMethod;
        private Belrilio.Controls.BelrilioLabel labelMethod;
        private Belrilio.Controls.BelrilioLabel labelMinFound;
        public System.Windows.Forms.TextBox textMinFound;
        public System.Windows.Forms.TextBox textTime;
        private Belrilio.Controls.BelrilioLabel labelTime;
        public System.Windows.Forms.TextBox textError;
        private Belrilio.Controls.BelrilioLabel labelError;
        private System.Windows.Forms.GroupBox groupBoxGeo;
        private Belrilio.Controls.BelrilioLabel labelCap;
        public Belrilio.Controls.FineCourseEdit textCap;
        private Belrilio.Controls.BelrilioLabel labelY;
        public Belrilio.Controls.FineCourseEdit textY;
        public Belrilio.Controls.FineCourseEdit textX;
        private Belrilio.Controls.BelrilioLabel labelX;
        private System.Windows.Forms.GroupBox groupBoxMaterial2;
        private Belrilio.Controls.BelrilioLabel labelCond;
        public Belrilio.Controls.FineCourseEdit textCond;
        private Belrilio.Controls.BelrilioLabel labelMaterial2;
        public System.Windows.Forms.ComboBox comboMaterial2;
        private System.Windows.Forms.GroupBox groupBoxMaterial1;
        private Belrilio.Controls.BelrilioLabel labelTemp;
        public Belrilio.Controls.FineCourseEdit textTemp;
        public Belrilio.Controls.FineCourseEdit textMoist;
        private Belrilio.Controls.BelrilioLabel labelMoist;
        private Belrilio.Controls.BelrilioLabel labelMaterial1;
        public System.Windows.Forms.ComboBox comboMaterial1;
        private Belrilio.Controls.BelrilioButton buttonMatch;
        private Belrilio.Controls.BelrilioButton buttonColor;
        private System.Windows.Forms.Panel panel1;
        private Belrilio.Controls.BelrilioButton btnOK;
        private Belrilio.Controls.BelrilioButton btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabFreq;
        private System.Windows.Forms.TabPage tabTemp;
        private System.Windows.Forms.TabPage tabTime;
        private GraphClr.GraphControl graphControl2;
        private System.Windows.Forms.TabPage tabSettings;
        private GraphClr.GraphControl graphControl3;
        private Belrilio.Controls.BelrilioLayoutPanel belrilioLayoutPanel1;
        private System.Windows.Forms.GroupBox groupExtra;
        private Belrilio.Controls.BelrilioLabel labelStopFreq;
        public Belrilio.Controls.FineCourseEdit textStopF;
        public Belrilio.Controls.FineCourseEdit textStartF;
        private Belrilio.Controls.BelrilioLabel labelStartFreq;
        private Belrilio.Controls.BelrilioSquare belrilioSquare2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Belrilio.Controls.BelrilioLabel belrilioLabel1;
        private Belrilio.Controls.BelrilioLabel labelMinY;
        private Belrilio.Controls.BelrilioLabel labelMinX;
        private Belrilio.Controls.FineCourseEdit textMinX;
        private Belrilio.Controls.FineCourseEdit textMaxX;
        private Belrilio.Controls.FineCourseEdit textMinY;
        private Belrilio.Controls.FineCourseEdit textMaxY;
        private Belrilio.Controls.BelrilioLabel labelMaxX;
        private Belrilio.Controls.BelrilioLabel labelMaxY;
        private Belrilio.Controls.BelrilioCheckBox checkGeoOverride;
        private Belrilio.Controls.BelrilioCheckBox checkX;
        private Belrilio.Controls.BelrilioCheckBox checkCap;
        private Belrilio.Controls.BelrilioCheckBox checkY;
        private Belrilio.Controls.BelrilioCheckBox checkMoist;
        private Belrilio.Controls.BelrilioCheckBox checkCond;
        private Belrilio.Controls.BelrilioCheckBox checkRange;
        private Belrilio.Controls.BelrilioSquare belrilioSquare1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Belrilio.Controls.BelrilioLabel belrilioLabelMat1;
        private Belrilio.Controls.BelrilioLabel labelMat1Temp;
        private Belrilio.Controls.FineCourseEdit textMat1Temp;
        private Belrilio.Controls.BelrilioLabel labelMat1Name;
        private Belrilio.Controls.BelrilioLabel labelMat1ActEv;
        private Belrilio.Controls.FineCourseEdit textMat1ActEv;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private Belrilio.Controls.FineCourseEdit textMat1MoistMin;
        private Belrilio.Controls.BelrilioLabel labelMat1MoistMin;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private Belrilio.Controls.FineCourseEdit textMat1MoistMax;
        private Belrilio.Controls.BelrilioLabel labelMat1MoistMax;
        private Belrilio.Controls.BelrilioSquare belrilioSquare3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private Belrilio.Controls.BelrilioLabel belrilioLabelMat2;
        private Belrilio.Controls.BelrilioLabel labelMat2Temp;
        private Belrilio.Controls.FineCourseEdit textMat2Temp;
        private Belrilio.Controls.BelrilioLabel labelMat2Name;
        private Belrilio.Controls.BelrilioLabel labelMat2ActEv;
        private Belrilio.Controls.FineCourseEdit textMat2ActEv;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private Belrilio.Controls.FineCourseEdit textMat2CondMin;
        private Belrilio.Controls.BelrilioLabel labelMat2CondMin;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private Belrilio.Controls.FineCourseEdit textMat2CondMax;
        private Belrilio.Controls.BelrilioLabel labelMat2CondMax;
        private Belrilio.Controls.BelrilioLabel labelMat2Perm;
        private Belrilio.Controls.BelrilioLabel labelMat2Cond;
        private Belrilio.Controls.FineCourseEdit textMat2Perm;
        private Belrilio.Controls.FineCourseEdit textMat2Cond;
        private Belrilio.Controls.BelrilioLayoutPanel belrilioLayoutPanel2;
        private Belrilio.Controls.BelrilioCheckBox checkCprim;
        private Belrilio.Controls.BelrilioCheckBox checkCbis;
        private Belrilio.Controls.BelrilioCheckBox checkDF;
        private Belrilio.Controls.BelrilioCheckBox checkPF;
        private System.Windows.Forms.ImageList imageList;
        public Belrilio.Controls.FineCourseEdit textCondDFPF;
        private Belrilio.Controls.BelrilioLabel labelMat1TempMin;
        private Belrilio.Controls.FineCourseEdit textMat1TempMin;
        private Belrilio.Controls.BelrilioLabel labelMat1TempMax;
        private Belrilio.Controls.FineCourseEdit textMat1TempMax;
        private Belrilio.Controls.BelrilioLayoutPanel belrilioLayoutPanel3;
        /// <summary>
        /// These T-suffixed checkboxes share their names with checkCprim, checkCbis, checkDF and
        /// checkPF, and add a trailing T.
        /// </summary>
        private Belrilio.Controls.BelrilioCheckBox checkCprimT;
        private Belrilio.Controls.BelrilioCheckBox checkCbisT;
        private Belrilio.Controls.BelrilioCheckBox checkDFT;
        private Belrilio.Controls.BelrilioCheckBox checkPFT;
    }
}
