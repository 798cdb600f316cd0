// Stand-in for the DevExpress WinForms controls: the buttons, items and event arguments of the editors.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo, DropDown }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; Index = -1; }

        public ButtonPredefines Kind { get; private set; }

        /// <summary>The position of the button in its editor's Buttons.</summary>
        public int Index { get; internal set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        private readonly Action<EditorButton> added;

        internal EditorButtonCollection(Action<EditorButton> added) { this.added = added; }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons) Add(button);
        }

        /// <summary>
        /// Only insertion is handled: removing or clearing items leaves the buttons already built
        /// on the editor, while a DevExpress editor shows just the buttons its Buttons collection
        /// holds.
        /// </summary>
        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            item.Index = index;
            if (added != null) added(item);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; private set; }
        public string Description { get; private set; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        private readonly Action<RadioGroupItem> added;

        internal RadioGroupItemCollection(Action<RadioGroupItem> added) { this.added = added; }

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (RadioGroupItem item in items) Add(item);
        }

        /// <summary>
        /// As with editor buttons, removed items keep their radio buttons here, unlike DevExpress,
        /// where the group shows only the items in Items.
        /// </summary>
        protected override void InsertItem(int index, RadioGroupItem item)
        {
            base.InsertItem(index, item);
            added(item);
        }
    }

    /// <summary>An item of a CheckedListBoxControl; its CheckState is the box's state in the list.</summary>
    public class CheckedListBoxItem
    {
        private CheckedListBoxControl owner;
        private CheckState checkState;

        public CheckedListBoxItem(object value) { Value = value; }

        public object Value { get; private set; }

        public CheckState CheckState
        {
            get { return owner == null ? checkState : owner.GetItemCheckState(Index); }
            set { checkState = value; if (owner != null) owner.SetState(Index, value); }
        }

        private int Index { get { return ((CheckedListBox)owner).Items.IndexOf(this); } }

        internal void Attach(CheckedListBoxControl list) { owner = list; }

        public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
    }

    public class CheckedListBoxItemCollection
    {
        private readonly CheckedListBoxControl owner;

        internal CheckedListBoxItemCollection(CheckedListBoxControl owner) { this.owner = owner; }

        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)((CheckedListBox)owner).Items[index]; } }

        public void AddRange(CheckedListBoxItem[] items)
        {
            foreach (CheckedListBoxItem item in items)
            {
                ((CheckedListBox)owner).Items.Add(item, item.CheckState);
                item.Attach(owner);
            }
        }
    }

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; private set; }
        public CheckState State { get; private set; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}
