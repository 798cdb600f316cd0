/*
 * Edits the settings of a TextCaseConverter through a radio group of modes, a text box of
 * separator characters and a radio group of target fields. The second constructor copies the
 * converter's stored values into the controls while loading is true, so the change events raised
 * during that copy are ignored. After that, every change to any of the three controls writes all
 * three values back to the converter, saves them and reruns the actions so the file list shows the
 * new names.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

/// <summary>
/// Editor of TextCaseConverter: the capitalization mode, the characters after which a letter is
/// raised, and the tag field changed.
/// </summary>
public sealed class bt : UserControl
{
    // The modes in the order of the radio items.
    private static readonly CommonTypes.bf[] modes = { CommonTypes.bf.FIRST_WORD, CommonTypes.bf.WORD, CommonTypes.bf.SENTENCE, CommonTypes.bf.ALL_CAPS, CommonTypes.bf.NO_CAPS, CommonTypes.bf.FULL_SWITCH, CommonTypes.bf.RANDOM, CommonTypes.bf.ROMAN_NUMERALS_SINGLE, CommonTypes.bf.CHARS_AFTER };
    private GroupControl groupOptions;
    private RadioGroup radioMode;
    private LabelControl labelSeparators;
    private TextEdit textSeparators;
    private RadioGroup radioField;
    private TextCaseConverter converter;
    private AppContext context;
    private ListView listView;
    // Stays true while the constructor copies the settings into the controls.
    private bool loading = true;

    /// <summary>
    /// With this constructor alone, loading never becomes false, so OnSettingsChanged always
    /// returns before touching the converter fields, which stay null.
    /// </summary>
    public bt()
    {
        InitializeComponent();
    }

    public bt(TextCaseConverter converter, AppContext context, ListView listView) : this()
    {
        this.converter = converter;
        this.context = context;
        this.listView = listView;
        groupOptions.Text = converter.GetCaption();
        // A stored mode outside the list works as the first one in Apply, so it is shown so.
        radioMode.SelectedIndex = Math.Max(0, Array.IndexOf(modes, converter.GetCaseMode()));
        textSeparators.Text = converter.GetWordSeparators();
        // ALBUM selects item 1 and TITLE item 2; any other field selects item 0, Artist.
        radioField.SelectedIndex = converter.GetTargetField() == CommonTypes.TextFormat.ALBUM ? 1 : converter.GetTargetField() == CommonTypes.TextFormat.TITLE ? 2 : 0;
        loading = false;
    }

    private void InitializeComponent()
    {
        groupOptions = new GroupControl();
        groupOptions.SuspendLayout();
        SuspendLayout();
        radioMode = new RadioGroup();
        labelSeparators = new LabelControl();
        textSeparators = new TextEdit();
        radioField = new RadioGroup();
        radioMode.Location = new Point(5, 23);
        radioMode.Properties.Items.AddRange(new RadioGroupItem[] {new RadioGroupItem(null, "First letter of each word"), new RadioGroupItem(null, "Each word"), new RadioGroupItem(null, "Sentence"), new RadioGroupItem(null, "ALL CAPS"), new RadioGroupItem(null, "no caps"), new RadioGroupItem(null, "sWITCH cASE"), new RadioGroupItem(null, "RaNdOm"), new RadioGroupItem(null, "Roman numerals"), new RadioGroupItem(null, "After the characters below")});
        radioMode.Size = new Size(238, 146);
        radioMode.SelectedIndexChanged += new EventHandler(OnSettingsChanged);
        labelSeparators.Location = new Point(6, 178);
        labelSeparators.Text = "Characters:";
        textSeparators.Location = new Point(90, 175);
        textSeparators.Size = new Size(153, 20);
        textSeparators.EditValueChanged += new EventHandler(OnSettingsChanged);
        radioField.Location = new Point(5, 201);
        radioField.Properties.Items.AddRange(new RadioGroupItem[] {new RadioGroupItem(null, "Artist"), new RadioGroupItem(null, "Album"), new RadioGroupItem(null, "Title")});
        radioField.Size = new Size(238, 26);
        radioField.SelectedIndexChanged += new EventHandler(OnSettingsChanged);
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Controls.Add(radioMode);
        groupOptions.Controls.Add(labelSeparators);
        groupOptions.Controls.Add(textSeparators);
        groupOptions.Controls.Add(radioField);
        groupOptions.Location = new Point(3, 3);
        groupOptions.Size = new Size(249, 233);
        Size = new Size(255, 239);
        Controls.Add(groupOptions);
        groupOptions.ResumeLayout(false);
        ResumeLayout(false);
    }

    /// <summary>
    /// Reruns every action over the context's files, sizes the virtual list to the new file count
    /// and repaints it; frmMain.RefreshFiles does the same three steps.
    /// </summary>
    private void RefreshFileList()
    {
        context.RunActions();
        listView.VirtualListSize = context.GetFiles().Count;
        listView.Refresh();
    }

    private void OnSettingsChanged(object sender, EventArgs e)
    {
        if (loading)
        {
            return;
        }
        // With no item selected the index is -1; Math.Max turns it into 0, so the first mode is
        // stored instead of an index error.
        converter.SetCaseMode(modes[Math.Max(0, radioMode.SelectedIndex)]);
        converter.SetWordSeparators(textSeparators.Text);
        // This reverses the mapping in the constructor: index 1 gives ALBUM, 2 gives TITLE, and 0
        // or -1 gives ARTIST.
        converter.SetTargetField(radioField.SelectedIndex == 1 ? CommonTypes.TextFormat.ALBUM : radioField.SelectedIndex == 2 ? CommonTypes.TextFormat.TITLE : CommonTypes.TextFormat.ARTIST);
        // Saving comes after all three setters, so the stored settings always hold one complete
        // state.
        converter.SaveSettings();
        RefreshFileList();
    }
}
