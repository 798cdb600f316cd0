using System;
using System.Windows.Forms;

internal static class Program
{
	/// <summary>
	/// The main entry point for the application.
	/// </summary>
	[STAThread]
	static void Main(string[] args)
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);

		AppContext objMain = new AppContext(Application.ExecutablePath, Application.UserAppDataPath + @"\");
		// The constructor has loaded the config (and set its paths again, which a load that finds no
		// file clears) before the skin is applied, because the skin name is read from that config.
		DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(objMain.GetConfig().GetGuiSkinName());

		// The window opens with arguments only when ParseCommandLine returns true; without
		// arguments it always opens.
		if (args.GetUpperBound(0) >= 0)
		{ if (objMain.ParseCommandLine(Environment.CommandLine)) { Application.Run(new frmMain(objMain)); } }
		else
		{ Application.Run(new frmMain(objMain)); }
	
	}
}
