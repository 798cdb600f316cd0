// Stand-in for the DevExpress WinForms controls: the editors the program uses, on their nearest WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, Vertical }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Shows the plain WinForms message box, without the skin that DevExpress paints an
        /// XtraMessageBox with.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    /// <summary>The tool tip a control shows through its ToolTipController.</summary>
    internal sealed class ToolTipInfo
    {
        private readonly Control owner;
        private string text, title;
        private ToolTipIconType iconType;
        private ToolTipController controller;

        public ToolTipInfo(Control owner) { this.owner = owner; }

        public string Text { get { return text; } set { text = value; Apply(); } }
        public string Title { get { return title; } set { title = value; Apply(); } }
        public ToolTipIconType IconType { get { return iconType; } set { iconType = value; Apply(); } }
        public ToolTipController Controller { get { return controller; } set { controller = value; Apply(); } }

        private void Apply()
        {
            if (controller != null) controller.SetToolTip(owner, text, title, iconType);
        }
    }

    public class SimpleButton : Button
    {
        private readonly ToolTipInfo tip;
        public SimpleButton() { tip = new ToolTipInfo(this); }
        public string ToolTip { get { return tip.Text; } set { tip.Text = value; } }
        public string ToolTipTitle { get { return tip.Title; } set { tip.Title = value; } }
        public ToolTipIconType ToolTipIconType { get { return tip.IconType; } set { tip.IconType = value; } }
        public ToolTipController ToolTipController { get { return tip.Controller; } set { tip.Controller = value; } }
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;
        public LabelControl() { AutoSize = true; }

        /// <summary>Vertical keeps the width and grows the height to the wrapped text.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.Vertical; FitHeight(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        private void FitHeight()
        {
            if (autoSizeMode == LabelAutoSizeMode.Vertical)
                Height = TextRenderer.MeasureText(Text, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;
        private readonly ToolTipInfo tip;

        public TextEdit()
        {
            properties = CreateProperties();
            tip = new ToolTipInfo(this);
        }

        internal virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(this); }

        public RepositoryItemTextEdit Properties { get { return properties; } }

        /// <summary>The edited value: the text.</summary>
        public object EditValue { get { return Text; } set { Text = value == null ? string.Empty : value.ToString(); } }
        /// <summary>
        /// Raised on every text change, typed or set; EditValue is read back as the text, so a
        /// number set through it returns as a string, while DevExpress keeps the object that was
        /// assigned.
        /// </summary>
        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
        }

        public string ToolTip { get { return tip.Text; } set { tip.Text = value; } }
        public string ToolTipTitle { get { return tip.Title; } set { tip.Title = value; } }
        public ToolTipIconType ToolTipIconType { get { return tip.IconType; } set { tip.IconType = value; } }
        public ToolTipController ToolTipController { get { return tip.Controller; } set { tip.Controller = value; } }
    }

    /// <summary>A text box with the buttons of Properties.Buttons over its right end. Mono's text box
    /// draws no child controls, so the buttons stand on the box's parent, beside it.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly System.Collections.Generic.List<Button> buttons = new System.Collections.Generic.List<Button>();

        internal override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemButtonEdit(this); }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick;

        internal void AddButton(EditorButton editorButton)
        {
            Button button = new Button();
            button.Text = editorButton.Kind == ButtonPredefines.Ellipsis ? "..." : "\u25BC";
            button.Font = new Font(button.Font.FontFamily, 7f);
            button.Cursor = Cursors.Default;
            button.Click += delegate { if (ButtonClick != null) ButtonClick(this, new ButtonPressedEventArgs(editorButton)); };
            buttons.Add(button);
            PlaceButtons();
        }

        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); PlaceButtons(); }
        protected override void OnLocationChanged(EventArgs e) { base.OnLocationChanged(e); PlaceButtons(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); PlaceButtons(); }
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); PlaceButtons(); }

        private void PlaceButtons()
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttons[i].Parent != Parent)
                {
                    if (Parent != null) Parent.Controls.Add(buttons[i]);
                    else buttons[i].Parent.Controls.Remove(buttons[i]);
                }
                buttons[i].SetBounds(Right - 20 * (buttons.Count - i), Top, 20, Height);
                buttons[i].Visible = Visible;
                buttons[i].BringToFront();
            }
        }
    }

    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties;
        private readonly ToolTipInfo tip;

        public CheckEdit()
        {
            properties = new RepositoryItemCheckEdit(this);
            tip = new ToolTipInfo(this);
        }

        public RepositoryItemCheckEdit Properties { get { return properties; } }

        public string ToolTip { get { return tip.Text; } set { tip.Text = value; } }
        public string ToolTipTitle { get { return tip.Title; } set { tip.Title = value; } }
        public ToolTipIconType ToolTipIconType { get { return tip.IconType; } set { tip.IconType = value; } }
        public ToolTipController ToolTipController { get { return tip.Controller; } set { tip.Controller = value; } }
    }

    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties;
        private readonly ToolTipInfo tip;

        public ComboBoxEdit()
        {
            properties = new RepositoryItemComboBox(this);
            tip = new ToolTipInfo(this);
        }

        public RepositoryItemComboBox Properties { get { return properties; } }

        public string ToolTip { get { return tip.Text; } set { tip.Text = value; } }
        public string ToolTipTitle { get { return tip.Title; } set { tip.Title = value; } }
        public ToolTipIconType ToolTipIconType { get { return tip.IconType; } set { tip.IconType = value; } }
        public ToolTipController ToolTipController { get { return tip.Controller; } set { tip.Controller = value; } }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private readonly ToolTipInfo tip;
        private SortOrder sortOrder;

        public ListBoxControl() { tip = new ToolTipInfo(this); }

        /// <summary>
        /// Descending leaves the list unsorted here, because the WinForms Sorted flag only sorts
        /// ascending; a DevExpress list box sorts it in descending order.
        /// </summary>
        public SortOrder SortOrder { get { return sortOrder; } set { sortOrder = value; Sorted = value == SortOrder.Ascending; } }

        /// <summary>The selected item itself, as no value member is used.</summary>
        public new object SelectedValue { get { return SelectedItem; } }

        public void BeginInit() { }
        public void EndInit() { }

        public string ToolTip { get { return tip.Text; } set { tip.Text = value; } }
        public string ToolTipTitle { get { return tip.Title; } set { tip.Title = value; } }
        public ToolTipIconType ToolTipIconType { get { return tip.IconType; } set { tip.IconType = value; } }
        public ToolTipController ToolTipController { get { return tip.Controller; } set { tip.Controller = value; } }
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private readonly CheckedListBoxItemCollection items;
        private bool settingState;

        public CheckedListBoxControl()
        {
            items = new CheckedListBoxItemCollection(this);
            CheckOnClick = true;
        }

        /// <summary>With AllowGrayed a click goes unchecked, checked, indeterminate, unchecked.</summary>
        public bool AllowGrayed { get; set; }

        public new CheckedListBoxItemCollection Items { get { return items; } }

        /// <summary>Raised with the new state of the item.</summary>
        public new event Controls.ItemCheckEventHandler ItemCheck;

        internal void SetState(int index, CheckState state)
        {
            settingState = true;
            try { SetItemCheckState(index, state); } finally { settingState = false; }
        }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (AllowGrayed && !settingState)
                e.NewValue = e.CurrentValue == CheckState.Unchecked ? CheckState.Checked : e.CurrentValue == CheckState.Checked ? CheckState.Indeterminate : CheckState.Unchecked;
            base.OnItemCheck(e);
            // Raised before the WinForms list stores e.NewValue, so a handler that reads the
            // item's CheckState still sees the old state; DevExpress raises ItemCheck after the
            // state has changed.
            if (ItemCheck != null) ItemCheck(this, new Controls.ItemCheckEventArgs(e.Index, e.NewValue));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel of radio buttons built from Properties.Items.</summary>
    public class RadioGroup : FlowLayoutPanel
    {
        private readonly RepositoryItemRadioGroup properties;
        private readonly ToolTipInfo tip;
        private int selectedIndex = -1;

        public RadioGroup()
        {
            properties = new RepositoryItemRadioGroup(this);
            tip = new ToolTipInfo(this);
        }

        public RepositoryItemRadioGroup Properties { get { return properties; } }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex) return;
                selectedIndex = value;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler SelectedIndexChanged;

        internal void AddButton(RadioGroupItem item)
        {
            RadioButton button = new RadioButton();
            button.Text = item.Description;
            button.AutoSize = true;
            button.CheckedChanged += delegate { if (button.Checked) SelectedIndex = Controls.IndexOf(button); };
            Controls.Add(button);
        }

        public string ToolTip { get { return tip.Text; } set { tip.Text = value; } }
        public string ToolTipTitle { get { return tip.Title; } set { tip.Title = value; } }
        public ToolTipIconType ToolTipIconType { get { return tip.IconType; } set { tip.IconType = value; } }
        public ToolTipController ToolTipController { get { return tip.Controller; } set { tip.Controller = value; } }
    }
}
