// Stand-in for the DevExpress WinForms controls: the tool tip controller, on a WinForms ToolTip.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipIconSize { Small, Large }

    public enum ToolTipIconType { None, Hand, Information }

    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();
        private readonly Dictionary<Control, ToolTipIconType> icons = new Dictionary<Control, ToolTipIconType>();

        public ToolTipController()
        {
            toolTip.Popup += OnPopup;
        }

        public ToolTipController(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// IconSize and Rounded are only stored in this stub and change nothing on screen; in
        /// DevExpress they set the icon size and the rounded corners of the tips.
        /// </summary>
        public ToolTipIconSize IconSize { get; set; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get { return toolTip.IsBalloon; } set { toolTip.IsBalloon = value; } }

        /// <summary>Super tips are not drawn; a null one leaves the control's plain tool tip as it is.</summary>
        public void SetSuperTip(Control control, object superTip) { }

        internal void SetToolTip(Control control, string text, string title, ToolTipIconType iconType)
        {
            titles[control] = title;
            icons[control] = iconType;
            toolTip.SetToolTip(control, text);
        }

        private void OnPopup(object sender, PopupEventArgs e)
        {
            string title;
            ToolTipIconType iconType;
            titles.TryGetValue(e.AssociatedControl, out title);
            icons.TryGetValue(e.AssociatedControl, out iconType);
            toolTip.ToolTipTitle = title ?? string.Empty;
            toolTip.ToolTipIcon = iconType == ToolTipIconType.Hand ? ToolTipIcon.Error : iconType == ToolTipIconType.Information ? ToolTipIcon.Info : ToolTipIcon.None;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
