// Stand-in for SourceGrid.Cells (SourceGrid library): a cell holds a value, its view (how it is
// drawn) and an optional editor.
using System;
using System.Collections;
using System.Drawing;
using DevAge.Drawing.VisualElements;

namespace SourceGrid.Cells
{
    public class Cell
    {
        public Cell() : this(null) { }

        public Cell(object value) : this(value, null) { }

        public Cell(object value, Editors.EditorBase editor)
        {
            Value = value;
            Editor = editor;
            View = new Views.Cell();
        }

        public object Value { get; set; }
        public Views.Cell View { get; set; }
        public Editors.EditorBase Editor { get; set; }
        internal virtual bool IsHeader => false;
    }

    public class ColumnHeader : Cell
    {
        public ColumnHeader(object value) : base(value) { }
        internal override bool IsHeader => true;
    }
}

namespace SourceGrid.Cells.Views
{
    public class Cell
    {
        public static readonly Cell Default = new Cell();

        public DevAge.Drawing.ContentAlignment TextAlignment { get; set; } = DevAge.Drawing.ContentAlignment.MiddleLeft;
        public IVisualElement Background { get; set; }

        /// <summary>
        /// Called before the cell is drawn, so a view can set its look for that cell.
        /// </summary>
        protected virtual void PrepareView(CellContext context) { }

        internal void Prepare(CellContext context)
        {
            PrepareView(context);
        }
    }
}

namespace SourceGrid.Cells.Editors
{
    public class EditorBase
    {
        public EditorBase(Type valueType)
        {
            ValueType = valueType;
        }

        public Type ValueType { get; private set; }
        public bool EnableEdit { get; set; } = true;
        public EditableMode EditableMode { get; set; } = EditableMode.Default;

        /// <summary>
        /// The Windows Forms control the cell is edited in.
        /// </summary>
        public virtual System.Windows.Forms.Control Control { get; } = new System.Windows.Forms.TextBox();
    }

    public class ComboBox : EditorBase
    {
        private System.Windows.Forms.ComboBox combo = new System.Windows.Forms.ComboBox();

        public ComboBox(Type valueType, ICollection standardValues, bool standardValuesExclusive) : base(valueType)
        {
            foreach (object value in standardValues)
                combo.Items.Add(value);
            combo.DropDownStyle = standardValuesExclusive ? System.Windows.Forms.ComboBoxStyle.DropDownList : System.Windows.Forms.ComboBoxStyle.DropDown;
        }

        public override System.Windows.Forms.Control Control => combo;
    }

    public static class Factory
    {
        /// <summary>
        /// Every type gets a plain text-box editor here, whereas SourceGrid's factory picks an
        /// editor suited to the type.
        /// </summary>
        public static EditorBase Create(Type type)
        {
            return new EditorBase(type);
        }
    }
}
