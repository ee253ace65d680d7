// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms, not served here): the settings
// object behind each editor's Properties. Each setting change is passed to the editor that owns it,
// which applies it to its inner Windows Forms controls (held back between BeginInit and EndInit).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        private BaseEdit owner;
        private int initLock;
        private bool changedWhileLocked;
        private bool readOnly;
        private bool tabStop = true;

        public RepositoryItem()
        {
            EditFormat = new FormatInfo();
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnChanged(); }
        }

        public bool TabStop
        {
            get { return tabStop; }
            set { tabStop = value; OnChanged(); }
        }

        /// <summary>How the value is written into the text while it is edited.</summary>
        public FormatInfo EditFormat { get; }

        internal void SetOwner(BaseEdit edit)
        {
            owner = edit;
        }

        /// <summary>Passes a change on to the owning editor, or keeps it until EndInit.</summary>
        internal void OnChanged()
        {
            if (initLock > 0)
            {
                changedWhileLocked = true;
                return;
            }
            owner?.ApplyProperties();
        }

        void ISupportInitialize.BeginInit()
        {
            initLock++;
        }

        void ISupportInitialize.EndInit()
        {
            if (initLock > 0 && --initLock == 0 && changedWhileLocked)
            {
                changedWhileLocked = false;
                OnChanged();
            }
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private string nullText = "";
        private DefaultBoolean allowNullInput = DefaultBoolean.Default;
        private CharacterCasing characterCasing = CharacterCasing.Normal;

        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties(OnChanged);
        }

        public MaskProperties Mask { get; }

        /// <summary>Shown, greyed, while the value is empty and the editor has no focus.</summary>
        public string NullText
        {
            get { return nullText; }
            set { nullText = value ?? ""; OnChanged(); }
        }

        /// <summary>False: clearing the text is refused; True: an empty text gives a null value.</summary>
        public DefaultBoolean AllowNullInput
        {
            get { return allowNullInput; }
            set { allowNullInput = value; OnChanged(); }
        }

        public CharacterCasing CharacterCasing
        {
            get { return characterCasing; }
            set { characterCasing = value; OnChanged(); }
        }

        /// <summary>Default: EditValueChanged is raised as soon as the value changes.</summary>
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle = TextEditStyles.Standard;
        private DefaultBoolean allowDropDownWhenReadOnly = DefaultBoolean.Default;

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.Changed += (sender, e) => OnChanged();
        }

        public EditorButtonCollection Buttons { get; }

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnChanged(); }
        }

        /// <summary>For the editors with a drop-down: True lets a read-only editor open it (to look only).</summary>
        public DefaultBoolean AllowDropDownWhenReadOnly
        {
            get { return allowDropDownWhenReadOnly; }
            set { allowDropDownWhenReadOnly = value; OnChanged(); }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; OnChanged(); }
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private bool sorted;

        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection(OnChanged);
        }

        public ComboBoxItemCollection Items { get; }

        /// <summary>Lists the items in the drop-down in the order of their text.</summary>
        public bool Sorted
        {
            get { return sorted; }
            set { sorted = value; OnChanged(); }
        }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember = "";
        private string valueMember = "";

        /// <summary>The rows: a list, an IListSource or a BindingSource.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; OnChanged(); }
        }

        /// <summary>The row property shown as the editor's text (the row's ToString() when empty).</summary>
        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? ""; OnChanged(); }
        }

        /// <summary>The row property that becomes EditValue (the row itself when empty).</summary>
        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? ""; OnChanged(); }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        private bool showHeader = true;

        public RepositoryItemLookUpEdit()
        {
            Columns = new LookUpColumnInfoCollection();
        }

        /// <summary>The columns of the drop-down list (only DisplayMember when empty).</summary>
        public LookUpColumnInfoCollection Columns { get; }

        public bool ShowHeader
        {
            get { return showHeader; }
            set { showHeader = value; OnChanged(); }
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private DateTime minValue = DateTime.MinValue;

        public RepositoryItemDateEdit()
        {
            VistaTimeProperties = new RepositoryItemButtonEdit();
        }

        /// <summary>Dates before this are refused.</summary>
        public DateTime MinValue
        {
            get { return minValue; }
            set { minValue = value; OnChanged(); }
        }

        /// <summary>Settings of the time part; the drop-down picks dates only, so they are kept as set.</summary>
        public RepositoryItemButtonEdit VistaTimeProperties { get; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal maxValue;

        /// <summary>The largest value; 0 means no limit.</summary>
        public decimal MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; OnChanged(); }
        }
    }

    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit
    {
        private int precision = -1;

        /// <summary>Decimal places the value is rounded to; negative means no rounding.</summary>
        public int Precision
        {
            get { return precision; }
            set { precision = value; OnChanged(); }
        }
    }
}
