public partial class OptionsBase
{
    private CommonTypes.EntryKind kind;

    private bool enabled;
    private string caption = string.Empty;
    private string section = string.Empty;
    private string typeName = string.Empty;

    public OptionsBase()
    {
        // The section is not set here and stays an empty string until a subclass calls SetSection.
        this.SetKind( CommonTypes.EntryKind.None );
        this.SetCaption( string.Empty );
        this.SetEnabled( false );
        this.SetTypeName( string.Empty );       
    }
}

// The second half of OptionsBase: the accessors and the virtual members every action overrides.
public partial class OptionsBase
{
    public CommonTypes.EntryKind GetKind() { return kind; }
    public void SetKind(CommonTypes.EntryKind kind) { this.kind = kind; }
    public bool IsEnabled() { return enabled; }
    public void SetEnabled(bool enabled) { this.enabled = enabled; }
    public string GetCaption() { return caption; }
    public void SetCaption(string caption) { this.caption = caption; }
    public string GetSection() { return section; }
    public void SetSection(string section) { this.section = section; }
    public string GetTypeName() { return typeName; }
    public void SetTypeName(string typeName) { this.typeName = typeName; }

    public virtual CommonTypes.ApplyResult Apply(AudioFile file, int index, bool preview, ref int counter, ref int width, ref string[] values, ref string message, AppContext context)
    { return CommonTypes.ApplyResult.Unchanged; }

    public virtual System.Windows.Forms.Control CreateEditor(AppContext context, System.Windows.Forms.ListView listView) { return null; }
    public virtual bool LoadSettings() { return true; }
    public virtual bool SaveSettings() { return true; }
    public virtual bool ResetDefaults() { return true; }

    // The action switch of the command line at index 0 and the key (the INI section) at index 1,
    // so that a line serves a preset and a command line alike; a subclass's own fields follow
    // from index 2. CreateAction has already picked the type by the key, so nothing is read back.
    public virtual string Serialize() { return string.Format("{0}§{1}", ResourceStrings.Get(-959951160), GetSection()); }

    public virtual void Deserialize(string text) { }

    // A text is stored with the escape InsertTextAction uses for its text, which Unescape undoes:
    // the escaped characters are dropped first, then the escape turns back into them.
    protected static string Escape(string text) { return text.Replace(ResourceStrings.Get(-959915539), ResourceStrings.Get(-959915531)); }
    protected static string Unescape(string text) { return text.Replace(ResourceStrings.Get(-959915539), string.Empty).Replace(ResourceStrings.Get(-959915531), ResourceStrings.Get(-959915539)); }
}
