using System;
using System.Windows.Forms;

/// <summary>
/// Gives the entry a new folder built from its path in FilterPanel's three modes (its labels name
/// artist and album folders, which the custom folder's tokens give): in
/// PathSubDir mode the custom folder becomes a subfolder of the entry's folder, in SubDir mode the
/// entry's own folder (its last segment) moves under the custom folder, and in FullPath mode the
/// entry goes into a subfolder of its folder named after its base name, without the custom folder.
/// The custom folder's tokens are filled in from the entry. The default (PathSubDir with an empty
/// custom folder) moves nothing.
/// </summary>
public sealed class FilterSettings : OptionsBase
{
	private string p_Folder;
	private CommonTypes.MatchMode p_Mode;

	public FilterSettings(string objConfigFile)
	{
		SetKind(CommonTypes.EntryKind.Filter);
		SetCaption("File System");
		SetSection(ResourceStrings.Get(-959922269));
		SetEnabled(true);
		SetTypeName(objConfigFile);
		LoadSettings();
	}//end-sub

	public override CommonTypes.ApplyResult Apply(AudioFile SongData, int intCount, bool boolPreview, ref int intCounter, ref int intWidth, ref string[] strCustVar, ref string strMod, AppContext objMain)
	{
		string sOldFolder = SongData.Directory();

		try
		{
			switch (GetMatchMode())
			{
				case CommonTypes.MatchMode.FullPath:
					SongData.Directory(sOldFolder + SongData.BaseName());
					break;
				case CommonTypes.MatchMode.SubDir:
					SongData.Directory(CommonTypes.ExpandSliceTokens(GetCustomFolder(), SongData, null, intCount, objMain) + "\\" + CommonTypes.GetLastPathSegment(sOldFolder));
					break;
				default:
					SongData.Directory(sOldFolder + CommonTypes.ExpandSliceTokens(GetCustomFolder(), SongData, null, intCount, objMain));
					break;
			}
		}
		catch (Exception Exp)
		{ strMod = Exp.Message; return CommonTypes.ApplyResult.Unchanged; }

		// The setter ends the folder with one backslash, so the stored folder is compared.
		if (sOldFolder.CompareTo(SongData.Directory()) == 0) { return CommonTypes.ApplyResult.Unchanged; }
		return CommonTypes.ApplyResult.Changed;
	}//end-sub

	public override Control CreateEditor(AppContext objMain, ListView lstNewFiles)
	{ return new FilterPanel(this, objMain, lstNewFiles); }

	public override bool ResetDefaults()
	{
		SetCustomFolder(string.Empty);
		SetMatchMode(CommonTypes.MatchMode.PathSubDir);
		SaveSettings();
		return true;
	}//end-sub

	public override bool LoadSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		SetCustomFolder(Unescape(objDB.ReadValue(GetSection(), "_Folder")));
		try { SetMatchMode((CommonTypes.MatchMode)int.Parse(objDB.ReadValue(GetSection(), "_Mode"))); } catch (Exception) { SetMatchMode(CommonTypes.MatchMode.PathSubDir); }
		return true;
	}//end-sub

	public override bool SaveSettings()
	{
		IniFile objDB = new IniFile(GetTypeName());
		objDB.WriteValue(GetSection(), "_Folder", Escape(GetCustomFolder()));
		objDB.WriteValue(GetSection(), "_Mode", string.Format("{0}", (int)GetMatchMode()));
		return true;
	}//end-sub

	/// <summary>
	/// The mode comes before the custom folder, so an empty folder, which the split drops, is the
	/// last field and leaves the mode in its place.
	/// </summary>
	public override string Serialize()
	{
		return string.Format("{0}§{1}§{2}", base.Serialize(), (int)GetMatchMode(), Escape(GetCustomFolder()));
	}//end-sub

	public override void Deserialize(string strUpdate)
	{
		string[] sArr1 = strUpdate.Split(new char[] { '§' }, StringSplitOptions.RemoveEmptyEntries);
		base.Deserialize(strUpdate);
		try { SetMatchMode((CommonTypes.MatchMode)int.Parse(sArr1[2].Trim())); } catch (Exception) { SetMatchMode(CommonTypes.MatchMode.PathSubDir); }
		try { SetCustomFolder(Unescape(sArr1[3])); } catch (Exception) { SetCustomFolder(string.Empty); }
	}//end-sub

	//  Get CustomFolder
	public string GetCustomFolder() { return p_Folder; }
	//  Set CustomFolder
	public void SetCustomFolder(string p_Folder) { this.p_Folder = p_Folder; }
	//  Get MatchMode
	public CommonTypes.MatchMode GetMatchMode() { return p_Mode; }
	//  Set MatchMode
	public void SetMatchMode(CommonTypes.MatchMode p_Mode) { this.p_Mode = p_Mode; }

}//end-class
