using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of TruncateFilter (the longest name kept, and which end of the name is kept) and, through
/// its subclasses, of the other actions whose settings are numbers each counted from one end of the
/// name: one row per label, a number and a check box for the right end, read and written through
/// the action's getters and setters of the same index.
/// </summary>
public class EditorControl : UserControl
{
    private GroupControl groupOptions;
    private TextEdit[] textNumbers;
    private CheckEdit[] checkSides;
    private OptionsBase settings;
    private Action<int>[] setNumbers;
    private Action<CommonTypes.TrimSide>[] setSides;
    private AppContext context;
    private ListView listView;
    // Stays true while the constructor copies the settings into the controls.
    private bool loading = true;

    public EditorControl(TruncateFilter rule, AppContext context, ListView listView)
        : this(rule, context, listView, new string[] { "Length:" }, "Keep the end", new Func<int>[] { rule.MaxLength }, new Action<int>[] { rule.SetMaxLength }, new Func<CommonTypes.TrimSide>[] { rule.TruncateSide }, new Action<CommonTypes.TrimSide>[] { rule.SetTruncateSide })
    {
    }

    protected EditorControl(OptionsBase settings, AppContext context, ListView listView, string[] labels, string sideCaption, Func<int>[] getNumbers, Action<int>[] setNumbers, Func<CommonTypes.TrimSide>[] getSides, Action<CommonTypes.TrimSide>[] setSides)
    {
        this.settings = settings;
        this.setNumbers = setNumbers;
        this.setSides = setSides;
        this.context = context;
        this.listView = listView;
        InitializeComponent(labels, sideCaption);
        groupOptions.Text = settings.GetCaption();
        for (int i = 0; i < labels.Length; i++)
        {
            textNumbers[i].Text = getNumbers[i]().ToString();
            checkSides[i].Checked = getSides[i]() == CommonTypes.TrimSide.Right;
        }
        // A first and a last position can also be marked in a sample name: the first listed entry's
        // or one dropped on the box.
        if (labels.Length == 2)
        {
            PathDropEditor marker = new PathDropEditor();
            marker.Location = new Point(3, Height);
            marker.ItemSource = context;
            marker.Navigator = settings;
            marker.SetMode(CommonTypes.SeparatorType.ToAll);
            if (context.GetFiles().Count != 0)
                marker.SetPendingText(((AudioFile)context.GetFiles()[(int)context.GetSortedIndexes()[0]]).BaseName());
            marker.AddChangeHandler(new FileEventHandler(OnPartMarked));
            Controls.Add(marker);
            Height += marker.Height;
        }
        loading = false;
    }

    private void OnPartMarked(object sender, FileEventArgs e)
    {
        checkSides[0].Checked = false;
        checkSides[1].Checked = false;
        textNumbers[0].Text = e.GetSelectionStart().ToString();
        textNumbers[1].Text = e.GetSelectionLength().ToString();
    }

    private void InitializeComponent(string[] labels, string sideCaption)
    {
        groupOptions = new GroupControl();
        groupOptions.SuspendLayout();
        SuspendLayout();
        textNumbers = new TextEdit[labels.Length];
        checkSides = new CheckEdit[labels.Length];
        for (int i = 0; i < labels.Length; i++)
        {
            LabelControl label = new LabelControl();
            label.Location = new Point(6, 26 + 26 * i);
            label.Text = labels[i];
            textNumbers[i] = new TextEdit();
            textNumbers[i].Location = new Point(104, 23 + 26 * i);
            textNumbers[i].Name = "textNumber" + i;
            textNumbers[i].Size = new Size(36, 20);
            textNumbers[i].EditValueChanged += new EventHandler(OnSettingsChanged);
            checkSides[i] = new CheckEdit();
            checkSides[i].Location = new Point(144, 24 + 26 * i);
            checkSides[i].Name = "checkSide" + i;
            checkSides[i].Properties.Caption = sideCaption;
            checkSides[i].Size = new Size(102, 19);
            checkSides[i].CheckedChanged += new EventHandler(OnSettingsChanged);
            groupOptions.Controls.Add(label);
            groupOptions.Controls.Add(textNumbers[i]);
            groupOptions.Controls.Add(checkSides[i]);
        }
        groupOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupOptions.Location = new Point(3, 3);
        groupOptions.Size = new Size(249, 26 + 26 * labels.Length);
        Size = new Size(255, 32 + 26 * labels.Length);
        Controls.Add(groupOptions);
        groupOptions.ResumeLayout(false);
        ResumeLayout(false);
    }

    private void OnSettingsChanged(object sender, EventArgs e)
    {
        if (loading)
        {
            return;
        }
        for (int i = 0; i < textNumbers.Length; i++)
        {
            int number;
            // Text that is not a number leaves the stored number as it is.
            if (int.TryParse(textNumbers[i].Text, out number))
            {
                setNumbers[i](number);
            }
            setSides[i](checkSides[i].Checked ? CommonTypes.TrimSide.Right : CommonTypes.TrimSide.Left);
        }
        settings.SaveSettings();
        context.RunActions();
        listView.VirtualListSize = context.GetFiles().Count;
        listView.Refresh();
    }
}
