/*
 * Shows a sub-nameplate's bushings as an editable grid, one row per bushing under a fixed header
 * row, and writes edits back into the same bushing objects. LoadNameplate builds the rows and tags
 * each one with its Bushing. SaveNameplate and the SelectedSweep highlight both find bushings
 * through those tags, so LoadNameplate must run first. The insulation-type column is a combo box
 * listing the coolant names from Coolant1s, and both loading and saving push a chosen index into
 * Coolant1s' selected insulation type. ExportNameplate flattens the bushings into dotted
 * name/value pairs without touching the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Belrilio.Controls;
using Belrilio300.DataTypes;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid;
using ColumnHeader = SourceGrid.Cells.ColumnHeader;




namespace Belrilio.ManualControl.Nameplate.SubNameplateSkins
{
	public class BushingSkin : UserControl,ISubNameplateSkin
	{
		private Bushings binding;
		/// <summary>
		/// Grid column indices 0 to 14, matching the 15 columns set in the constructor; row 0 holds
		/// the headers and row n holds the n-th bushing, so cells are addressed as grid1[row,
		/// column].
		/// </summary>
		private readonly int ColNo = 0;		
		private readonly int ColDSG = 1;
		private readonly int InsulationType = 2;
		private readonly int ColC1Cap = 3;
		private readonly int ColC1DFPF = 4;
		private readonly int ColC2Cap = 5;
		private readonly int ColC2DFPF = 6;
		private readonly int ColMFR = 7;
		private readonly int ColCatNo = 8;
		private readonly int ColSerNo = 9;
		private readonly int ColType = 10;
		private readonly int ColClass = 11;
		private readonly int ColVoltage = 12;
		private readonly int ColCurrent = 13;
		private readonly int ColYear = 14;
		
		/// <summary>
		/// A single string editor instance is shared by every text cell, so setting EnableEdit
		/// through any such cell's Editor changes it for all of them.
		/// </summary>
		private EditorBase editor;
		private System.Windows.Forms.ComboBox comboInsulationType;
		
		private bool readOnly = false;
		public BushingSkin()
		{
			// InitializeComponent must run first because it creates grid1; the SelectionMode set
			// below then replaces the Row mode set there with Column.
			InitializeComponent();
			Translate.TranslateControls(this);
			// The grid has fifteen columns and only the header row until LoadNameplate resizes it
			// to one row per bushing.
			grid1.ColumnsCount = 15;
			grid1.FixedRows = 1;
			grid1.RowsCount = 1;
			grid1.SelectionMode = GridSelectionMode.Column;
			editor = Factory.Create(typeof(string));
			editor.EditableMode = EditableMode.Focus | EditableMode.DoubleClick;
			grid1[0, ColNo] = new ColumnHeader(Translate.T("No."));
			// The No. column keeps a fixed width of 60 and is left out of auto-sizing, while the
			// other columns are sized from their content in Grid1Layout.
			grid1.Columns[ColNo].AutoSizeMode = SourceGrid.AutoSizeMode.None;
			grid1.Columns[ColNo].Width = 60;
			grid1[0, ColDSG] = new ColumnHeader(Translate.T("DSG."));
			grid1[0, ColDSG].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			grid1[0, InsulationType] = new ColumnHeader(Translate.T("Insulation Type"));
			grid1[0, InsulationType].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			grid1[0, ColC1Cap] = new ColumnHeader(Translate.T(""));
			grid1[0, ColC1Cap].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			grid1[0, ColC1DFPF] = new ColumnHeader(Translate.T("C1 (%DF/PF)"));
			grid1[0, ColC1DFPF].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			grid1[0, ColC2Cap] = new ColumnHeader(Translate.T(""));
			grid1[0, ColC2Cap].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			grid1[0, ColC2DFPF] = new ColumnHeader(Translate.T("C2 (%DF/PF)"));
			grid1[0, ColC2DFPF].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			grid1[0, ColMFR] = new ColumnHeader(Translate.T("MFR."));
			grid1[0, ColMFR].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			grid1[0, ColCatNo] = new ColumnHeader(Translate.T("Catalog No."));
			grid1[0, ColCatNo].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			grid1[0, ColSerNo] = new ColumnHeader(Translate.T("Serial No."));
			grid1[0, ColSerNo].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			grid1[0, ColType] = new ColumnHeader(Translate.T("Type"));
			grid1[0, ColType].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			grid1[0, ColClass] = new ColumnHeader(Translate.T("Class"));
			grid1[0, ColClass].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			grid1[0, ColVoltage] = new ColumnHeader(Translate.T("kV"));
			grid1[0, ColVoltage].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			grid1[0, ColCurrent] = new ColumnHeader(Translate.T("Ampere"));
			grid1[0, ColCurrent].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			grid1[0, ColYear] = new ColumnHeader(Translate.T("Year"));
			grid1[0, ColYear].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			
		}
		/// <summary>
		/// Layout hints for the hosting panel: the skin can be collapsed, starts expanded and uses
		/// a fixed height of 150 instead of sizing to its content.
		/// </summary>
		public bool Collapsable {
			get { return true; }
		}
		public bool Collapsed {
			get { return false; }
		}
		public bool AutoHeight {
			get { return false; }
		}
		public int FixedHeight {
			get { return 150; }
		}
		public string FriendlyName {
			get { return Translate.T("Bushings"); }
		}
		
		public bool ReadOnly {
			get { return readOnly; }
			// The loop starts at row 1 to skip the header and changes only cells that have an
			// editor, so the No. cells stay read-only; LoadNameplate applies the same flag to the
			// cells it builds.
			set {
				readOnly = value;
				for(int rowIndex=1;rowIndex<grid1.RowsCount;rowIndex++)
				{
					for(int colIndex=0;colIndex<grid1.ColumnsCount;colIndex++)
						if(grid1[rowIndex,colIndex].Editor!=null)
							grid1[rowIndex,colIndex].Editor.EnableEdit = !readOnly;
				}
			}
		}
		public Control Skin {
			get { return this;}
		}
		/// <summary>
		/// A cell view that paints a fixed solid background; it highlights the row of the bushing
		/// that the selected sweep measures.
		/// </summary>
		private class CellSelectedBushing: SourceGrid.Cells.Views.Cell
		{
			DevAge.Drawing.VisualElements.IVisualElement element;
			public CellSelectedBushing(Color color)
			{
				element = new DevAge.Drawing.VisualElements.BackgroundSolid(color);
			}
			protected override void PrepareView(CellContext context)
			{
				base.PrepareView (context);
				
				// These are set after base.PrepareView so that the fixed background and the
				// centred text override what the base view prepared.
				base.Background = element;
				base.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			}
		}
		private CellSelectedBushing selectedView = new CellSelectedBushing(Color.Yellow);
		
		private Sweep selectedSweep;
		
		public Sweep SelectedSweep {
			get { return selectedSweep; }
			set { selectedSweep = value;
			
				// Every bushing cell first goes back to the default view, so a previous highlight
				// is cleared even when the new sweep is null.
				for(int a=0;a<grid1.ColumnsCount;a++)
						for(int b=1;b<grid1.RowsCount;b++)
							grid1[b,a].View = SourceGrid.Cells.Views.Cell.Default;
			
				if(selectedSweep == null)
				{
					grid1.Refresh();
					return;
				}
				BushingSweepGeneric generic = (BushingSweepGeneric)selectedSweep.GetGeneric("Bushing");
				
				// A row is highlighted only when at least one measured channel uses a
				// BushingChildNameHandler. The highlighted row is the one whose tagged bushing Id
				// equals the BushingId of the sweep's Bushing generic, and several such channels
				// repaint the same row.
				foreach(SweepChild child in selectedSweep.MeasureData.Children)
				{
					if(child.NameHandler is BushingChildNameHandler)
					{
						foreach(SourceGrid.GridRow row in grid1.Rows)
						{
							Bushing bushing = row.Tag as Bushing;
							if(bushing != null && bushing.Id == generic.BushingId)
							{
								for(int a=0;a<grid1.ColumnsCount;a++)
									grid1[row.Index,a].View = selectedView;
							}
						}
					}
				}
				
				grid1.Refresh();
			}
		}
		
		/// <summary>
		/// Returns thirteen pairs per bushing, numbered from 1 in list order; for example, the
		/// second bushing's serial is keyed Nameplate.Bushings.Bushing2.Serial.
		/// </summary>
		public List<Tuple<String,String>> ExportNameplate(SubNameplate nameplate)
		{
			Bushings bushings = nameplate as Bushings;
			int index = 1;
			List<Tuple<String,String>> fields = new List<Tuple<String, String>>();
			foreach(Bushing bushing in bushings.Items)
			{
				var bushingPrefix = string.Format("Nameplate.Bushings.Bushing{0}.",index);
				var bushingName = bushing.Name;
				// A name that parses as a number n from 1 to BushingNames.Count is replaced by
				// BushingNames[n-1], so "3" becomes the third entry; "0", "abc" or a number past
				// the end of the list is exported unchanged.
				int name_no;
				if(int.TryParse(bushing.Name,out name_no))
					if(name_no > 0 && Bushings.BushingNames.Count >=name_no)
						bushingName = Bushings.BushingNames[name_no-1];
				fields.Add(new Tuple<String,String>(bushingPrefix+"Name",bushingName));
				fields.Add(new Tuple<String,String>(bushingPrefix+"Manufacturer",bushing.Manufacturer));
				// A bushing with no stored insulation type reports the name of its coolant
				// instead.
				fields.Add(new Tuple<String,String>(bushingPrefix+"InsulationType",bushing.InsulationTyp != null ? bushing.InsulationTyp : bushing.Cooling1.Name));
				fields.Add(new Tuple<String,String>(bushingPrefix+"CatalogNo",bushing.CatalogNo));
				fields.Add(new Tuple<String,String>(bushingPrefix+"Serial",bushing.Serial));
				fields.Add(new Tuple<String,String>(bushingPrefix+"Type",bushing.Type));
				fields.Add(new Tuple<String,String>(bushingPrefix+"Class",bushing.Class));
				fields.Add(new Tuple<String,String>(bushingPrefix+"KV",bushing.KV));
				fields.Add(new Tuple<String,String>(bushingPrefix+"Year",bushing.Year));
				fields.Add(new Tuple<String,String>(bushingPrefix+"C1",bushing.C1));
				fields.Add(new Tuple<String,String>(bushingPrefix+"PF1",bushing.PF1));
				fields.Add(new Tuple<String,String>(bushingPrefix+"C2",bushing.C2));
				fields.Add(new Tuple<String,String>(bushingPrefix+"PF2",bushing.PF2));
				index++;
			}
			return fields;
		}
		
		/// <summary>
		/// Rebuilds the grid from the Bushings sub-nameplate, with cells editable unless ReadOnly
		/// is set. It also writes a default coolant into any bushing that lacks one and updates
		/// Coolant1s' selected insulation type.
		/// </summary>
		public void LoadNameplate(Belrilio300.DataTypes.Nameplate nameplate, SubNameplate subNameplate)
		{
            // Coolant names in Coolant1s.Items order; the combo lists these, and the indices
            // passed to SetSelectedInsulationType count positions in this same order.
            List<string> types = new List<string>();
            foreach (Coolant1 ic in Coolant1s.Items)
            {
                types.Add(ic.Name);
            }
			binding = subNameplate as Bushings;
			// Layout is suspended while cells are replaced, so the grid lays out once at
			// ResumeLayout rather than once per cell.
			grid1.SuspendLayout();
			// One extra row holds the fixed header: three bushings give RowsCount 4, and the
			// bushing at pos sits in row pos+1.
			grid1.RowsCount = binding.Items.Count+1;
			for(int pos =0; pos < binding.Items.Count;pos++)
			{
				
				Bushing item = binding.Items[pos];
				string DSG = item.Name;
				int name_no;

				//set bushing DSG name
				if(int.TryParse(item.Name,out name_no))
					if(name_no > 0 && Bushings.BushingNames.Count >=name_no)
						DSG = Bushings.BushingNames[name_no-1];
				
				// SaveNameplate and SelectedSweep use this Tag to map a row back to its bushing.
				grid1.Rows[pos+1].Tag = item;
				
				int rowIndex = pos+1;
				// The No. cell has no editor, so it stays read-only and the ReadOnly setter skips
				// it.
				grid1[rowIndex,ColNo] = new Cell((rowIndex).ToString());
				grid1[rowIndex,ColNo].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

				// The DSG cell shows the mapped name, and saving writes that text back into Name,
				// so a bushing named "1" is saved under BushingNames[0] when that entry exists.
				grid1[rowIndex,ColDSG] = new Cell(DSG,editor);
				grid1[rowIndex,ColDSG].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
				grid1[rowIndex,ColDSG].Editor.EnableEdit = !ReadOnly;

				grid1[rowIndex,ColMFR] = new Cell(item.Manufacturer,editor);
				grid1[rowIndex,ColMFR].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
				grid1[rowIndex,ColMFR].Editor.EnableEdit = !ReadOnly;

				grid1[rowIndex,InsulationType] = new Cell("ComboBox String");
				SourceGrid.Cells.Editors.ComboBox box = new SourceGrid.Cells.Editors.ComboBox(typeof(string), types, false);
				

				// A bushing without a coolant gets the default coolant for the "Bushings" type
				// written into it, so the branches below can read Cooling1.Name.
				if(item.Cooling1 == null)
				{
					item.Cooling1 = Coolant1s.Default(Coolant1s.GetCoolant1ByType("Bushings"));
					
					grid1[rowIndex,InsulationType] = new Cell(item.Cooling1.Name, editor);
					grid1[rowIndex,InsulationType] = new Cell(item.Cooling1.Name, box);
					grid1[rowIndex,InsulationType].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
					grid1[rowIndex,InsulationType].Editor.EnableEdit = !ReadOnly;
				}

				try
				{
					// The layout of the insulation-type cell depends on the first sweep's
					// OriginalType. If reaching the sequence or its first sweep throws, control
					// passes to the layout in the catch block.
					if(nameplate.TestObject.Sequence.SweepList[0].OriginalType.ToString()=="ITC1")
					{

						if(item.Cooling1.Name != item.InsulationTyp && item.InsulationTyp != null)
						{

							grid1[rowIndex,InsulationType] = new Cell(item.InsulationTyp,editor);
						}
						else
						{
							grid1[rowIndex,InsulationType] = new Cell(item.Cooling1.Name,editor);
						}
			
						// index counts positions in Coolant1s.Items, in step with the types list,
						// until the displayed type is found.
						int index = 0;					
						grid1[rowIndex,InsulationType] = new Cell("ComboBox String");

						box = new SourceGrid.Cells.Editors.ComboBox(typeof(string), types, false);
						foreach(Coolant1 item2 in Coolant1s.Items)
						{
							string insType;
                            if (item.InsulationTyp != null)
                            {
                                insType = item.InsulationTyp;
                            }
                            else
                            {
                                insType = item.Cooling1.Name;
                            }
							// On the first coolant whose name matches, that position becomes the
							// selected insulation type and the combo cell shows it; the break
							// leaves index below Items.Length.
							if(insType == item2.Name)
							{
                                Coolant1s.SetSelectedInsulationType(index);
								grid1[rowIndex,InsulationType] = new Cell(insType);
								grid1[rowIndex,InsulationType] = new Cell(insType, box);
								grid1[rowIndex,InsulationType].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
								grid1[rowIndex,InsulationType].Editor.EnableEdit = !ReadOnly;
								break;
							}
							index++;
						}
						// A stored type that no coolant carries shows the bushing's coolant instead.
						if(index == Coolant1s.Items.Length)
						{
							grid1[rowIndex,InsulationType] = new Cell(item.Cooling1.Name, box);
							grid1[rowIndex,InsulationType].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
							grid1[rowIndex,InsulationType].Editor.EnableEdit = !ReadOnly;
						}
					}
					else
					{
						// This is the same layout as the catch block below: a combo limited to 10
						// typed characters, showing either the stored type or the coolant's name.
						if(item.Cooling1 == null)
						{
							grid1[rowIndex,InsulationType] = new Cell("ComboBox String");

							box = new SourceGrid.Cells.Editors.ComboBox(typeof(string), types, false);
				
						}
						else
						{
							grid1[rowIndex,InsulationType] = new Cell("ComboBox String");

							box = new SourceGrid.Cells.Editors.ComboBox(typeof(string), types, false);
							
							((System.Windows.Forms.ComboBox)box.Control).MaxLength = 10; 

							// With several bushings, or with a stored type, the cell shows
							// InsulationTyp or else the coolant's name; a lone bushing with no
							// stored type shows the first coolant in the list instead.
							if(binding.Items.Count>1 || item.InsulationTyp !=null)
							{
								if (item.InsulationTyp != null)
								{
									grid1[rowIndex,InsulationType] = new Cell(item.InsulationTyp);
									grid1[rowIndex,InsulationType] = new Cell(item.InsulationTyp, box);
								}
								else
								{
									grid1[rowIndex,InsulationType] = new Cell(item.Cooling1.Name); 
									grid1[rowIndex,InsulationType] = new Cell(item.Cooling1.Name, box);
								}
								grid1[rowIndex,InsulationType].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
								grid1[rowIndex,InsulationType].Editor.EnableEdit = !ReadOnly;
							}
							else
							{
								grid1[rowIndex,InsulationType] = new Cell(types[0],box);
								grid1[rowIndex,InsulationType].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
								grid1[rowIndex,InsulationType].Editor.EnableEdit = !ReadOnly;
							}
						
			
							// Only a stored type moves the selection, and CheckInsulationType
							// gives 0 for a name that is not among the coolants, so such a type
							// selects the first coolant.
							if (item.InsulationTyp != null)
							{
								Coolant1s.SetSelectedInsulationType(CheckInsulationType(item.InsulationTyp));
							}
						}
					}
				}
				catch
				{
					// Reached when anything in the try block throws; it repeats the non-ITC1
					// layout, so the cell still gets a combo.
					if(item.Cooling1 == null)
					{
						grid1[rowIndex,InsulationType] = new Cell("ComboBox String");

						box = new SourceGrid.Cells.Editors.ComboBox(typeof(string), types, false);
				
					}
					else
					{
						grid1[rowIndex,InsulationType] = new Cell("ComboBox String");

						box = new SourceGrid.Cells.Editors.ComboBox(typeof(string), types, false);
						
						((System.Windows.Forms.ComboBox)box.Control).MaxLength = 10; 

						if(binding.Items.Count>1 || item.InsulationTyp !=null)
						{
							if (item.InsulationTyp != null)
							{
								grid1[rowIndex,InsulationType] = new Cell(item.InsulationTyp);
								grid1[rowIndex,InsulationType] = new Cell(item.InsulationTyp, box);
							}
							else
							{
								grid1[rowIndex,InsulationType] = new Cell(item.Cooling1.Name); 
								grid1[rowIndex,InsulationType] = new Cell(item.Cooling1.Name, box);
							}
							grid1[rowIndex,InsulationType].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
							grid1[rowIndex,InsulationType].Editor.EnableEdit = !ReadOnly;
						}
						else
						{
							grid1[rowIndex,InsulationType] = new Cell(types[0],box);
							grid1[rowIndex,InsulationType].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
							grid1[rowIndex,InsulationType].Editor.EnableEdit = !ReadOnly;
						}
						
			
						if (item.InsulationTyp != null)
						{
							Coolant1s.SetSelectedInsulationType(CheckInsulationType(item.InsulationTyp));
						}
					}
				}


				// The remaining text columns share the one editor, so each EnableEdit line sets
				// the same flag.
				grid1[rowIndex,ColCatNo] = new Cell(item.CatalogNo,editor);
				grid1[rowIndex,ColCatNo].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
				grid1[rowIndex,ColCatNo].Editor.EnableEdit = !ReadOnly;
				
				grid1[rowIndex,ColSerNo] = new Cell(item.Serial,editor);
				grid1[rowIndex,ColSerNo].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
				grid1[rowIndex,ColSerNo].Editor.EnableEdit = !ReadOnly;
				
				grid1[rowIndex,ColType] = new Cell(item.Type,editor);
				grid1[rowIndex,ColType].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
				grid1[rowIndex,ColType].Editor.EnableEdit = !ReadOnly;
				grid1[rowIndex,ColClass] = new Cell(item.Class,editor);
				grid1[rowIndex,ColClass].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
				grid1[rowIndex,ColClass].Editor.EnableEdit = !ReadOnly;
				grid1[rowIndex,ColVoltage] = new Cell(item.KV,editor);
				grid1[rowIndex,ColVoltage].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
				grid1[rowIndex,ColVoltage].Editor.EnableEdit = !ReadOnly;
				grid1[rowIndex,ColCurrent] = new Cell(item.Ampere,editor);
				grid1[rowIndex,ColCurrent].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
				grid1[rowIndex,ColCurrent].Editor.EnableEdit = !ReadOnly;
				grid1[rowIndex,ColYear] = new Cell(item.Year,editor);
				grid1[rowIndex,ColYear].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
				grid1[rowIndex,ColYear].Editor.EnableEdit = !ReadOnly;
				grid1[rowIndex,ColC1Cap] = new Cell(item.C1,editor);
				grid1[rowIndex,ColC1Cap].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
				grid1[rowIndex,ColC1Cap].Editor.EnableEdit = !ReadOnly;
				grid1[rowIndex,ColC1DFPF] = new Cell(item.PF1,editor);
				grid1[rowIndex,ColC1DFPF].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
				grid1[rowIndex,ColC1DFPF].Editor.EnableEdit = !ReadOnly;
				grid1[rowIndex,ColC2Cap] = new Cell(item.C2,editor);
				grid1[rowIndex,ColC2Cap].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
				grid1[rowIndex,ColC2Cap].Editor.EnableEdit = !ReadOnly;
				
				grid1[rowIndex,ColC2DFPF] = new Cell(item.PF2,editor);
				grid1[rowIndex,ColC2DFPF].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
				grid1[rowIndex,ColC2DFPF].Editor.EnableEdit = !ReadOnly;
				
			}
			// RestBushings runs after every load, and AppBushings runs only when the sub-nameplate
			// holds more than one bushing.
			AppCore.RestBushings();
			if (binding.Items.Count>1)
			{
				AppCore.AppBushings(subNameplate);
			}
			grid1.ResumeLayout();
		}
		
		
		/// <summary>
		/// Copies each tagged row's cells back into its Bushing and turns a null cell value into an
		/// empty string; nothing is written while ReadOnly is set. The header row has no Tag, so it
		/// is skipped.
		/// </summary>
		public void SaveNameplate(Belrilio300.DataTypes.Nameplate nameplate,SubNameplate subNameplate)
		{
			if(readOnly)
				return;
			binding = subNameplate as Bushings;
			foreach(SourceGrid.GridRow row in grid1.Rows)
			{
				Bushing item = (Bushing)row.Tag;
				if(item == null)
					continue;
				item.Name = grid1[row.Index,ColDSG].Value != null ? grid1[row.Index,ColDSG].Value.ToString() : "";
				item.Manufacturer = grid1[row.Index,ColMFR].Value != null ? grid1[row.Index,ColMFR].Value.ToString() : "";
				// This runs once per row, so with several bushings the selection ends on the last
				// row's type; a type that is not among the coolants selects index 0.
				Coolant1s.SetSelectedInsulationType(CheckInsulationType(grid1[row.Index,InsulationType].Value != null ? grid1[row.Index,InsulationType].Value.ToString() : ""));
				item.InsulationTyp = grid1[row.Index,InsulationType].Value != null ? grid1[row.Index,InsulationType].Value.ToString() : "";
				item.CatalogNo = grid1[row.Index,ColCatNo].Value != null ? grid1[row.Index,ColCatNo].Value.ToString() : "";
				item.Serial = grid1[row.Index,ColSerNo].Value != null ? grid1[row.Index,ColSerNo].Value.ToString() : "";
				item.Type = grid1[row.Index,ColType].Value != null ? grid1[row.Index,ColType].Value.ToString() : "";
				item.Class = grid1[row.Index,ColClass].Value != null ? grid1[row.Index,ColClass].Value.ToString() : "";
				item.KV = grid1[row.Index,ColVoltage].Value != null ? grid1[row.Index,ColVoltage].Value.ToString() : "";
				item.Ampere = grid1[row.Index,ColCurrent].Value != null ? grid1[row.Index,ColCurrent].Value.ToString() : "";
				item.Year = grid1[row.Index,ColYear].Value != null ? grid1[row.Index,ColYear].Value.ToString() : "";
				item.C1 = grid1[row.Index,ColC1Cap].Value != null ? grid1[row.Index,ColC1Cap].Value.ToString() : "";
				item.PF1 = grid1[row.Index,ColC1DFPF].Value != null ? grid1[row.Index,ColC1DFPF].Value.ToString() : "";
				item.C2 = grid1[row.Index,ColC2Cap].Value != null ? grid1[row.Index,ColC2Cap].Value.ToString() : "";
				item.PF2 = grid1[row.Index,ColC2DFPF].Value != null ? grid1[row.Index,ColC2DFPF].Value.ToString() : "";
			}
		}
      // this functions checks the insulation type
      private int CheckInsulationType(string InsType)
      {
        // A linear search of Coolant1s.Items by name. No match returns 0, the same value as a
        // match on the first coolant, so callers cannot tell the two apart.
        int index = 0;
        foreach (Coolant1 item in Coolant1s.Items)
        {
          if (item.Name == InsType)
          {
            return index;
          }
          index++;
        }
        return 0;

      }
		
		/// <summary>
		/// Wired to grid1.Layout in InitializeComponent; columns are first sized to their content,
		/// then stretched to fill the grid's width.
		/// </summary>
		void Grid1Layout(object sender, LayoutEventArgs e)
		{
			grid1.Columns.AutoSize(true);
			grid1.Columns.StretchToFit();
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// A bordered BelrilioSquare docked to fill the control hosts the grid, which is also
		/// docked to fill, and the grid's Layout event is hooked to Grid1Layout.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
			this.grid1 = new SourceGrid.Grid();
			this.belrilioSquare1.SuspendLayout();
			this.SuspendLayout();
			// 
			// belrilioSquare1
			// 
			this.belrilioSquare1.AutoScroll = true;
			this.belrilioSquare1.AutoScrollMargin = new System.Drawing.Size(0, 1000);
			this.belrilioSquare1.BorderColor = System.Drawing.Color.Silver;
			this.belrilioSquare1.Controls.Add(this.grid1);
			this.belrilioSquare1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.belrilioSquare1.Location = new System.Drawing.Point(0, 0);
			this.belrilioSquare1.Name = "belrilioSquare1";
			this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3);
			this.belrilioSquare1.Size = new System.Drawing.Size(557, 171);
			this.belrilioSquare1.TabIndex = 2;
			// 
			// grid1
			// 
			this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid1.EnableSort = true;
			this.grid1.Font = new System.Drawing.Font("Courier New", 9.75F);
			this.grid1.Location = new System.Drawing.Point(3, 3);
			this.grid1.Name = "grid1";
			this.grid1.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
			this.grid1.SelectionMode = SourceGrid.GridSelectionMode.Row;
			this.grid1.Size = new System.Drawing.Size(551, 165);
			this.grid1.TabIndex = 1;
			this.grid1.TabStop = true;
			this.grid1.ToolTipText = "";
			this.grid1.Layout += new System.Windows.Forms.LayoutEventHandler(this.Grid1Layout);
			// 
			// BushingSkin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.belrilioSquare1);
			this.Name = "BushingSkin";
			this.Size = new System.Drawing.Size(557, 171);
			this.belrilioSquare1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		private System.ComponentModel.IContainer components;
		private BelrilioSquare belrilioSquare1;
		private Grid grid1;
	}
}
