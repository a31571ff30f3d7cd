/*
 * Pairs a material database or a coolant with a flag marking it temporary, and builds a display
 * label for each. The label is the translated name, plus a translated "(Temporary)" suffix when
 * the flag is set.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Belrilio.Communication;
using Belrilio.Controls;
using Belrilio.Parser;
using Belrilio.Popup;
using Belrilio.Math;
using Jalrera.Settings;
using Gettext;

namespace Belrilio.ManualControl.MODS {
    /// <summary>
    /// This dialog window is for the MODS test, and MODS debugger.
    /// </summary>

    public partial class MODSDialog : Form {
        class MaterialDatabaseWrapper {
            /// <summary>
            /// Within these classes the flag only changes the text that ToString returns.
            /// </summary>
            public bool temporary;
            public Belrilio300.DataTypes.MaterialDatabase materialDatabase;

            /// <summary>
            /// Omitting temp leaves the wrapper marked as not temporary.
            /// </summary>
            public MaterialDatabaseWrapper(Belrilio300.DataTypes.MaterialDatabase mdb, bool temp=false) {
                this.materialDatabase = mdb;
                this.temporary = temp;
            }

            public override string ToString() {
                // Both the name and "Temporary" pass through Translate.T, so a name "A" with
                // temporary true gives "A (Temporary)" before translation.
                return Translate.T(materialDatabase.Name) + (temporary ? " (" + Translate.T("Temporary") + ")" : "");
            }
        }
        class CoolantWrapper {
            public bool temporary;
            public Belrilio300.DataTypes.Coolant coolant;

            public CoolantWrapper(Belrilio300.DataTypes.Coolant c, bool temp=false) {
                this.coolant    = c;
                this.temporary  = temp;
            }

            public override string ToString() {
                // Follows the same label format as the material database wrapper.
                return Translate.T(coolant.Name) + (temporary ? " (" + Translate.T("Temporary") + ")" : "");
            }
        }
    }
}
