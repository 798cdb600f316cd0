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
