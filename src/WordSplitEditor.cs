using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Editor of WordSplitRule. The rule has no settings, so the editor only says so.
/// </summary>
public sealed class WordSplitEditor : UserControl
{
    private LabelControl labelInfo;

    public WordSplitEditor()
    {
        labelInfo = new LabelControl();
        labelInfo.Location = new Point(6, 6);
        labelInfo.Size = new Size(239, 13);
        labelInfo.Text = "This action has no settings.";
        Controls.Add(labelInfo);
        Size = new Size(255, 30);
    }
}
