// Stand-in for DevExpress XtraEditors (not served here): the editors the project's forms use, built
// on real Windows Forms controls so screens open and work. EditValue, Properties (Buttons, Items,
// Caption) and the events the forms handle do real work; appearance and mask settings are plain
// properties with no effect.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button { }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraMessageBox
    {
        /// <summary>
        /// Every overload shows the standard Windows message box in this stub, unlike DevExpress,
        /// whose XtraMessageBox draws its own skinned dialog.
        /// </summary>
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
    }

    /// <summary>A text box; EditValue is its text.</summary>
    public class TextEdit : TextBox
    {
        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
        /// <summary>
        /// Setting null here stores an empty string, so EditValue then reads "" in this stub, while
        /// a DevExpress TextEdit keeps null as its EditValue.
        /// </summary>
        public object EditValue { get => Text; set => Text = value?.ToString() ?? ""; }
        public event EventHandler EditValueChanged;
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); EditValueChanged?.Invoke(this, e); }
    }

    /// <summary>A text box with buttons at its right (Properties.Buttons); a click raises ButtonPressed and ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        public new RepositoryItemButtonEdit Properties { get; } = new RepositoryItemButtonEdit();
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        public ButtonEdit() { Properties.Buttons.Changed += CreateButtons; }

        void CreateButtons()
        {
            for (int i = Controls.Count - 1; i >= 0; i--)
                if (Controls[i].Tag is EditorButton) Controls[i].Dispose();
            foreach (EditorButton b in Properties.Buttons)
            {
                var btn = new Button { Text = b.Caption ?? "...", Dock = DockStyle.Right, Width = 20, Cursor = Cursors.Default, Tag = b, BackColor = SystemColors.Control, Font = new Font(FontFamily.GenericSansSerif, 6f), Padding = Padding.Empty };
                btn.Click += (s, e) => PerformClick((EditorButton)((Control)s).Tag);
                Controls.Add(btn);
            }
        }

        /// <summary>Raises ButtonPressed then ButtonClick for the button, as a mouse click on it does.</summary>
        public void PerformClick(EditorButton button)
        {
            // Both events fire together on the click in this stub, whereas DevExpress raises
            // ButtonPressed on mouse down and ButtonClick only when the press is released over the
            // button.
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
        }
    }

    /// <summary>A date picker; EditValue is the chosen date (DateTime, no time part) or null when cleared.</summary>
    public class DateEdit : DateTimePicker
    {
        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
        public event EventHandler EditValueChanged;

        /// <summary>
        /// A cleared date is shown through the picker's check box in this stub, which DevExpress's
        /// DateEdit does not have; it shows empty text instead.
        /// </summary>
        public DateEdit() { Format = DateTimePickerFormat.Custom; ShowCheckBox = true; Checked = false; }

        string DateFormat => string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) ? "yyyy-MM-dd" : Properties.DisplayFormat.FormatString;

        bool setting;

        public object EditValue
        {
            get => Checked ? (object)Value.Date : null;
            set
            {
                object old = EditValue;
                setting = true;
                try
                {
                    if (value == null || value == DBNull.Value) Checked = false;
                    else { Value = Convert.ToDateTime(value); Checked = true; }
                }
                finally { setting = false; }
                if (!Equals(old, EditValue)) EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public override string Text { get => Checked ? Value.ToString(DateFormat) : ""; set => EditValue = string.IsNullOrEmpty(value) ? null : (object)value; }

        protected override void OnHandleCreated(EventArgs e) { CustomFormat = DateFormat; base.OnHandleCreated(e); }
        protected override void OnValueChanged(EventArgs e) { base.OnValueChanged(e); if (!setting) EditValueChanged?.Invoke(this, e); }
    }

    /// <summary>A check box; Properties.Caption is its text.</summary>
    public class CheckEdit : CheckBox
    {
        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public CheckEdit() { AutoSize = true; Properties.CaptionChanged = c => Text = c; }
        /// <summary>
        /// EditValue is always the bool Checked in this stub and ignores ValueChecked and
        /// ValueUnchecked, which DevExpress's CheckEdit returns instead; a string such as "Y" makes
        /// Convert.ToBoolean throw.
        /// </summary>
        public object EditValue { get => Checked; set => Checked = Convert.ToBoolean(value); }
    }

    /// <summary>
    /// A drop-down list of Properties.Items. EditValue is the chosen item (an ImageComboBoxItem gives its
    /// Value); a value set before the items exist is chosen once a matching item is added.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        object pending;
        public RepositoryItemComboBox Properties { get; }
        public event EventHandler EditValueChanged;

        public ComboBoxEdit()
        {
            // Typing into the box is blocked in this stub, while a DevExpress ComboBoxEdit accepts
            // typed text by default.
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemComboBox(this);
        }

        public object EditValue
        {
            get => SelectedItem is ImageComboBoxItem i ? i.Value : SelectedItem ?? pending;
            set { pending = value; SelectedIndex = IndexOfValue(value); }
        }

        int IndexOfValue(object value)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                object item = Items[i];
                if (Equals(item, value) || (item is ImageComboBoxItem c && Equals(c.Value, value)) || (value != null && item.ToString() == value.ToString()))
                    return i;
            }
            return -1;
        }

        /// <summary>Called after items are added: chooses the item matching an EditValue set earlier.</summary>
        internal void ItemsAdded()
        {
            if (SelectedIndex < 0 && pending != null) SelectedIndex = IndexOfValue(pending);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedIndex >= 0) pending = null;
            EditValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>A ComboBoxEdit meant for ImageComboBoxItems: EditValue is the chosen item's Value, SelectedItem the item.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit { }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public RepositoryItemMarqueeProgressBar Properties { get; } = new RepositoryItemMarqueeProgressBar();
        public MarqueeProgressBarControl() { Style = ProgressBarStyle.Marquee; }
        protected override void OnHandleCreated(EventArgs e) { MarqueeAnimationSpeed = Properties.MarqueeAnimationSpeed; base.OnHandleCreated(e); }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo, Glyph }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; Caption = kind == ButtonPredefines.Combo ? "v" : "..."; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
    }

    public class EditorButtonCollection : System.Collections.ObjectModel.Collection<EditorButton>
    {
        internal event Action Changed;
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Items.Add(b); Changed?.Invoke(); }
        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    /// <summary>A list item with a shown Description and a Value (what EditValue gives when it is chosen).</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description;
    }

    /// <summary>The items of a ComboBoxEdit, kept in the combo box's own list.</summary>
    public class ComboBoxItemCollection
    {
        readonly ComboBoxEdit owner;
        internal ComboBoxItemCollection(ComboBoxEdit owner) { this.owner = owner; }
        public int Count => owner.Items.Count;
        public object this[int index] => owner.Items[index];
        public int Add(object item) { int i = owner.Items.Add(item); owner.ItemsAdded(); return i; }
        public void AddRange(object[] items) { owner.Items.AddRange(items); owner.ItemsAdded(); }
        public void Clear() => owner.Items.Clear();
        public int IndexOf(object item) => owner.Items.IndexOf(item);
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public string EditMask { get; set; }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Drawing details of an editor; nothing is drawn by the stand-in, kept so the namespace exists for the callers' using.</summary>
    public class BaseEditViewInfo { }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class RepositoryItemCheckEdit
    {
        string caption;
        internal Action<string> CaptionChanged;
        public string Caption { get => caption; set { caption = value; CaptionChanged?.Invoke(value); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public Utils.FormatInfo DisplayFormat { get; } = new Utils.FormatInfo();
        public Utils.FormatInfo EditFormat { get; } = new Utils.FormatInfo();
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public bool ShowToday { get; set; } = true;
        public Utils.DefaultBoolean VistaDisplayMode { get; set; }
        public Utils.DefaultBoolean VistaEditTime { get; set; }
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox(ComboBoxEdit owner) { Items = new ComboBoxItemCollection(owner); }
        public ComboBoxItemCollection Items { get; }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public BorderStyles BorderStyle { get; set; }
        public int MarqueeAnimationSpeed { get; set; } = 100;
    }
}
