// Stand-in for the DevExpress WinForms controls: the docking panel, whose type name the file list's drag data is put under.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public class DockPanel : Panel { }
}
