// Stand-in for the DevExpress WinForms suite (not served by any registry): DevExpress.XtraEditors.
// Editors are plain WinForms controls with EditValue and an EditValueChanged event, so that data
// binding on "EditValue" works; repository items carry the settings the designers set.
// ComboBoxEdit and DateEdit are a ComboBox and a DateTimePicker.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightCenter, TopCenter, BottomCenter }

    public partial class XtraForm : Form
    {
    }

    public partial class ButtonImageOptions
    {
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public partial class PanelControl : Panel, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class LabelControl : Label
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public object StyleController { get; set; }
    }

    public partial class SimpleButton : Button
    {
        /// <summary>
        /// This stub does not show ImageOptions on the button, whereas DevExpress SimpleButton
        /// draws that image beside its text.
        /// </summary>
        public ButtonImageOptions ImageOptions { get; } = new ButtonImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
    }

    /// <summary>Text editor: a TextBox whose EditValue is its text.</summary>
    public partial class TextEdit : TextBox
    {
        RepositoryItemTextEdit m_properties;
        public event EventHandler EditValueChanged;

        public TextEdit()
        {
            m_properties = CreateProperties();
        }

        protected virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }

        public RepositoryItemTextEdit Properties { get { return m_properties; } }
        public object StyleController { get; set; }
        public object MenuManager { get; set; }

        /// <summary>
        /// The getter always gives Text, a string, so a number or date set here comes back as text,
        /// and neither Mask nor DisplayFormat shapes what is shown. DevExpress EditValue keeps the
        /// value that was assigned and applies those settings.
        /// </summary>
        public virtual object EditValue
        {
            get { return Text; }
            set { Text = value == null || value == DBNull.Value ? "" : value.ToString(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OnEditValueChanged();
        }

        protected void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Editor with buttons; ButtonClick is raised by its button beside the text.</summary>
    public partial class ButtonEdit : TextEdit
    {
        public event ButtonPressedEventHandler ButtonClick;

        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        /// <summary>Raises ButtonClick for the editor's first button, as a click on it does.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null && Properties.Buttons.Count > 0) button = Properties.Buttons[0];
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // No button is drawn beside the text in this stub, so ButtonClick comes only from
            // PerformClick, F4 or a double-click. DevExpress draws one button for each entry of
            // Properties.Buttons.
            if (e.KeyCode == Keys.F4) PerformClick(null);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            PerformClick(null);
        }

        /// <summary>With TextEditStyle HideTextEditor the value is only shown; the buttons set it.</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // This stub honors only HideTextEditor, and only when the handle is created.
            // DisableTextEditor still lets the user type here, whereas DevExpress blocks typing
            // for both styles.
            if (Properties.TextEditStyle == TextEditStyles.HideTextEditor) ReadOnly = true;
        }
    }

    /// <summary>Time editor: EditValue is a DateTime; the text shows it with DisplayFormat.</summary>
    public partial class TimeEdit : ButtonEdit
    {
        object m_value;
        bool m_settingText;

        public override object EditValue
        {
            get { return m_value; }
            set
            {
                m_value = value;
                m_settingText = true;
                try
                {
                    Text = Properties.DisplayFormat.Format(value);
                }
                finally
                {
                    m_settingText = false;
                }
                OnEditValueChanged();
            }
        }

        public DateTime Time
        {
            get { return m_value is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (m_settingText) return;
            DateTime parsed;
            if (DateTime.TryParse(Text, out parsed))
            {
                DateTime day = m_value is DateTime d ? d.Date : DateTime.Today;
                m_value = day + parsed.TimeOfDay;
                OnEditValueChanged();
            }
        }
    }

    /// <summary>Look-up editor: a drop-down list of Properties.DataSource showing DisplayMember,
    /// whose EditValue is the chosen row's ValueMember (DBNull/null while nothing is chosen).</summary>
    public partial class LookUpEdit : ComboBox
    {
        object m_value;
        bool m_applying;
        public event EventHandler EditValueChanged;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemLookUpEdit { Owner = this };
        }

        public RepositoryItemLookUpEdit Properties { get; }
        public object StyleController { get; set; }

        public object EditValue
        {
            get { return m_value; }
            set
            {
                m_value = value;
                SelectValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void ApplyProperties()
        {
            m_applying = true;
            try
            {
                // The list shows DisplayMember alone; Properties.Columns and BestFitMode are not
                // read. DevExpress builds the popup's columns from Columns when any are given.
                DisplayMember = Properties.DisplayMember ?? "";
                ValueMember = Properties.ValueMember ?? "";
                DataSource = Properties.DataSource;
                SelectValue();
            }
            finally
            {
                m_applying = false;
            }
        }

        void SelectValue()
        {
            bool old = m_applying;
            m_applying = true;
            try
            {
                if (m_value == null || m_value == DBNull.Value || DataSource == null)
                    SelectedIndex = -1;
                else
                    SelectedValue = m_value;
            }
            catch (Exception)
            {
                SelectedIndex = -1;
            }
            finally
            {
                m_applying = old;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (m_applying) return;
            m_value = SelectedIndex < 0 ? (object)DBNull.Value : SelectedValue;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Combo editor: EditValue is the chosen item or the typed text.</summary>
    public partial class ComboBoxEdit : ComboBox
    {
        object m_value;
        bool m_setting;
        public event EventHandler EditValueChanged;
        public new event EventHandler SelectedValueChanged;

        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }
        public object StyleController { get; set; }

        public object EditValue
        {
            get { return m_value; }
            set
            {
                m_setting = true;
                try
                {
                    Text = value == null ? "" : value.ToString();
                }
                finally
                {
                    m_setting = false;
                }
                Changed(value);
            }
        }

        /// <summary>Index of EditValue among the items; -1 when it is not one of them.</summary>
        public new int SelectedIndex
        {
            get { return m_value == null ? -1 : Items.IndexOf(m_value); }
            set { EditValue = value < 0 ? null : Items[value]; }
        }

        void Changed(object value)
        {
            if (Equals(value, m_value)) return;
            m_value = value;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!m_setting && base.SelectedIndex >= 0) Changed(SelectedItem);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!m_setting) Changed(Text);
        }
    }

    /// <summary>Date editor: EditValue is the DateTime shown.</summary>
    public partial class DateEdit : DateTimePicker
    {
        public event EventHandler EditValueChanged;

        public DateEdit()
        {
            Format = DateTimePickerFormat.Short;
        }

        public object StyleController { get; set; }

        public object EditValue
        {
            get { return Value; }
            // A null or DBNull value becomes today's date here, so the getter never gives null.
            // DevExpress DateEdit holds null and shows an empty box.
            set { Value = value is DateTime d ? d : DateTime.Today; }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo, Glyph, Close, Delete, OK, Plus, Minus, Search, Clear, DropDown }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum CheckStyles { Standard, Radio, UserDefined }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public partial class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
    }

    public partial class EditorButtonCollection : List<EditorButton>
    {
    }

    public partial class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public partial class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
    }

    public partial class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>Items of a ComboBoxEdit: the items of its list.</summary>
    public partial class ComboBoxItemCollection
    {
        readonly ComboBox.ObjectCollection m_items;
        public ComboBoxItemCollection(ComboBox.ObjectCollection items) { m_items = items; }
        public int Count { get { return m_items.Count; } }
        public object this[int index] { get { return m_items[index]; } }
        public void Add(object item) { m_items.Add(item); }
        public void AddRange(object[] items) { m_items.AddRange(items); }
        public int IndexOf(object item) { return m_items.IndexOf(item); }
    }

    public partial class BaseContainerValidateEditorEventArgs : EventArgs
    {
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, Numeric, RegEx, Simple }

    public partial class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool ReadOnly { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class RepositoryItemCollection : List<RepositoryItem>
    {
        /// <summary>Adds a new repository item of the named editor ("CheckEdit").</summary>
        public RepositoryItem Add(string editorName)
        {
            // Any name other than "CheckEdit" gives a plain RepositoryItem in this stub.
            // DevExpress creates the repository item of whichever registered editor is named.
            RepositoryItem item = editorName == "CheckEdit" ? new RepositoryItemCheckEdit() : new RepositoryItem();
            Add(item);
            return item;
        }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();
        public string NullText { get; set; }
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
    }

    public partial class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object m_dataSource;
        string m_display, m_value;
        internal LookUpEdit Owner;

        public object DataSource { get { return m_dataSource; } set { m_dataSource = value; Owner?.ApplyProperties(); } }
        public string DisplayMember { get { return m_display; } set { m_display = value; Owner?.ApplyProperties(); } }
        public string ValueMember { get { return m_value; } set { m_value = value; Owner?.ApplyProperties(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public BestFitMode BestFitMode { get; set; }
    }

    public partial class RepositoryItemProgressBar : RepositoryItem
    {
    }

    public partial class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox(ComboBox owner) { Items = new ComboBoxItemCollection(owner.Items); }
        public ComboBoxItemCollection Items { get; }
    }

    /// <summary>Check editor of a grid column: a click on the column's cell raises CheckedChanged.</summary>
    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        public event EventHandler CheckedChanged;
        public string Caption { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public Image PictureChecked { get; set; }
        internal bool HasCheckedChanged { get { return CheckedChanged != null; } }
        internal void RaiseCheckedChanged() { CheckedChanged?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors.Container
{
    /// <summary>Base of the controls that hold repository items (the grid).</summary>
    public partial class EditorContainer
    {
        public EditorContainer(RepositoryItemCollection repositoryItems) { RepositoryItems = repositoryItems; }
        public RepositoryItemCollection RepositoryItems { get; }
    }
}
