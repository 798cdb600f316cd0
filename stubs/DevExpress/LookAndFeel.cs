// Stand-in for the DevExpress WinForms controls: the application look and feel and its skins.
using System.Collections.Generic;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel();

        public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }

        /// <summary>The name of the skin in use; the controls are drawn the WinForms way whatever it is.</summary>
        public string SkinName { get; private set; }

        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }
}

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        internal SkinContainer(string skinName) { SkinName = skinName; }
        public string SkinName { get; private set; }
    }

    public class SkinManager
    {
        private static readonly SkinManager defaultManager = new SkinManager();
        private readonly List<SkinContainer> skins = new List<SkinContainer>();

        private SkinManager()
        {
            foreach (string name in new[] { "Office 2007 Blue", "Office 2007 Black", "Office 2007 Silver", "Blue", "Black", "Caramel" })
                skins.Add(new SkinContainer(name));
        }

        public static SkinManager Default { get { return defaultManager; } }

        public IEnumerable<SkinContainer> Skins { get { return skins; } }
    }
}
