// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings and events of one kind of editor, shared by a standalone editor (its Properties)
    /// and by grid cells that edit with it (ColumnEdit). The editor that edits calls the Raise* methods.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private string name = "";

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => OnChanged();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
            AutoHeight = true;
        }

        public string Name
        {
            get { return name; }
            set { name = value ?? ""; }
        }

        public bool AutoHeight { get; set; }

        public AppearanceObject Appearance { get; private set; }

        public FormatInfo DisplayFormat { get; private set; }

        public FormatInfo EditFormat { get; private set; }

        /// <summary>A new item of the named editor kind ("CheckEdit", "SpinEdit"…), as RepositoryItemCollection.Add(string)
        /// makes it; null for a kind this stand-in lacks.</summary>
        internal static RepositoryItem Create(string editorTypeName)
        {
            switch (editorTypeName)
            {
                case "CheckEdit": return new RepositoryItemCheckEdit();
                case "ComboBox": return new RepositoryItemComboBox();
                case "SpinEdit": return new RepositoryItemSpinEdit();
                case "TextEdit": return new RepositoryItemTextEdit();
                case "ButtonEdit": return new RepositoryItemButtonEdit();
                case "MemoEdit": return new RepositoryItemMemoEdit();
                case "TimeEdit": return new RepositoryItemTimeEdit();
                case "ColorEdit": return new RepositoryItemColorEdit();
                case "PictureEdit": return new RepositoryItemPictureEdit();
                default: return null;
            }
        }

        /// <summary>A setting changed; the editors that use this item apply it again.</summary>
        internal event EventHandler Changed;

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public event ConvertEditValueEventHandler ParseEditValue;

        internal void RaiseEditValueChanged(object sender)
        {
            EditValueChanged?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>Asks the handlers about a new value; returns false when one cancels, and the value they leave.</summary>
        internal bool RaiseEditValueChanging(object sender, object oldValue, ref object newValue)
        {
            ChangingEventArgs e = new ChangingEventArgs(oldValue, newValue);
            EditValueChanging?.Invoke(sender, e);
            newValue = e.NewValue;
            return !e.Cancel;
        }

        /// <summary>Lets the handlers turn an entered value into the edit value.</summary>
        internal object RaiseParseEditValue(object sender, object value)
        {
            if (ParseEditValue == null) return value;
            ConvertEditValueEventArgs e = new ConvertEditValueEventArgs(value);
            ParseEditValue(sender, e);
            return e.Value;
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
        }

        public MaskProperties Mask { get; private set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
        }

        public EditorButtonCollection Buttons { get; private set; }

        /// <summary>DisableTextEditor and HideTextEditor allow choosing only, not typing.</summary>
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnChanged(); }
        }

        private TextEditStyles textEditStyle;
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
        }

        public ComboBoxItemCollection Items { get; private set; }

        public event EventHandler SelectedIndexChanged;

        internal void RaiseSelectedIndexChanged(object sender)
        {
            SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
        }
    }

    /// <summary>Number editor settings. MinValue = MaxValue = 0 means no limits.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemSpinEdit()
        {
            Increment = 1m;
            IsFloatValue = true;
        }

        public decimal Increment { get; set; }

        public decimal MinValue { get; set; }

        public decimal MaxValue { get; set; }

        /// <summary>False keeps the value whole.</summary>
        public bool IsFloatValue { get; set; }

        /// <summary>The value brought into MinValue…MaxValue (when limits are set) and to a whole number unless IsFloatValue.</summary>
        internal decimal CheckRange(decimal value)
        {
            if (!IsFloatValue) value = decimal.Round(value);
            if (MinValue != 0m || MaxValue != 0m)
            {
                if (value < MinValue) value = MinValue;
                if (value > MaxValue) value = MaxValue;
            }
            return value;
        }
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public DefaultBoolean AllowHtmlDraw { get; set; } = DefaultBoolean.Default;
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
    }

    /// <summary>Check box settings: the values that mean checked, unchecked and grayed.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public RepositoryItemCheckEdit()
        {
            ValueChecked = true;
            ValueUnchecked = false;
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; OnChanged(); }
        }

        private string caption = "";

        public object ValueChecked { get; set; }

        public object ValueUnchecked { get; set; }

        public object ValueGrayed { get; set; }

        /// <summary>The check state a value stands for.</summary>
        internal System.Windows.Forms.CheckState GetCheckState(object value)
        {
            if (Equals(value, ValueChecked)) return System.Windows.Forms.CheckState.Checked;
            if (Equals(value, ValueUnchecked)) return System.Windows.Forms.CheckState.Unchecked;
            return System.Windows.Forms.CheckState.Indeterminate;
        }

        public BaseEditViewInfo CreateViewInfo()
        {
            return new CheckEditViewInfo(this);
        }

        public BaseEditPainter CreatePainter()
        {
            return new CheckEditPainter();
        }
    }
}
