// Stand-in for the DevExpress WinForms controls: the Properties objects of the editors.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : ISupportInitialize
    {
        private readonly TextBox owner;

        internal RepositoryItemTextEdit(TextBox owner) { this.owner = owner; }

        public bool ReadOnly { get { return owner.ReadOnly; } set { owner.ReadOnly = value; } }
        public CharacterCasing CharacterCasing { get { return owner.CharacterCasing; } set { owner.CharacterCasing = value; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons;
        private TextEditStyles textEditStyle;

        internal RepositoryItemButtonEdit(ButtonEdit owner) : base(owner)
        {
            buttons = new EditorButtonCollection(owner.AddButton);
        }

        public EditorButtonCollection Buttons { get { return buttons; } }

        /// <summary>A text editor that is not Standard takes no typing; the buttons still work.</summary>
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            // HideTextEditor still shows the text in this stub, while DevExpress then hides the
            // text box and shows only the buttons.
            set { textEditStyle = value; ReadOnly = value != TextEditStyles.Standard; }
        }
    }

    public class RepositoryItemComboBox : ISupportInitialize
    {
        private readonly ComboBox owner;
        /// <summary>
        /// Buttons added to this collection are kept but never drawn or clicked, while a DevExpress
        /// combo box shows each button in Buttons.
        /// </summary>
        private readonly EditorButtonCollection buttons = new EditorButtonCollection(null);
        private TextEditStyles textEditStyle;

        internal RepositoryItemComboBox(ComboBox owner) { this.owner = owner; }

        public ComboBox.ObjectCollection Items { get { return owner.Items; } }

        /// <summary>The combo box draws its own drop-down button.</summary>
        public EditorButtonCollection Buttons { get { return buttons; } }

        /// <summary>A text editor that is not Standard only picks from the list.</summary>
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; owner.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemCheckEdit : ISupportInitialize
    {
        private readonly CheckBox owner;

        internal RepositoryItemCheckEdit(CheckBox owner) { this.owner = owner; }

        public string Caption { get { return owner.Text; } set { owner.Text = value; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemRadioGroup : ISupportInitialize
    {
        private readonly RadioGroupItemCollection items;

        internal RepositoryItemRadioGroup(RadioGroup owner) { items = new RadioGroupItemCollection(owner.AddButton); }

        public RadioGroupItemCollection Items { get { return items; } }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
