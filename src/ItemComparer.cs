/*
 * Orders AudioFile items for a sort, with the mode and direction fixed at construction. Each mode
 * compares one string per item using the shell's StrCmpLogicalW, which treats digit runs as
 * numbers, so "track2" sorts before "track10". The listed modes first map each item by full path
 * to its entry in the context's original file list and compare that entry instead.
 */
using System.Collections;
using System.Runtime.InteropServices;


public sealed partial class ItemComparer : IComparer
{
    public ItemComparer() {
    }

    public ItemComparer(SortDirection direction, CommonTypes.SortMode mode, AppContext context) {
        sortDirection = direction;
        sortMode = mode;
        appContext = context;
    }

    // Public Functions

    public int Compare(object x, object y) {
        int result = 0;

        switch (sortMode) {
            case CommonTypes.SortMode.Type:
                result = StrCmpLogicalW(CommonTypes.MediaKindName(((AudioFile)x).Status()), CommonTypes.MediaKindName(((AudioFile)y).Status()));
                break;
            case CommonTypes.SortMode.NewName:
                result = StrCmpLogicalW(((AudioFile)x).Directory(), ((AudioFile)y).Directory());
                break;
            case CommonTypes.SortMode.ListedNewName:
                try {
                    // Any exception during lookup or comparison is swallowed and leaves result 0,
                    // so the pair counts as equal; a comparer built with the parameterless
                    // constructor has no context and ends up here.
                    int first = appContext.IndexOfFile(((AudioFile)x).FullPath());
                    int second = appContext.IndexOfFile(((AudioFile)y).FullPath());

                    result = StrCmpLogicalW(((AudioFile)appContext.GetOriginalFiles()[first]).Directory(), ((AudioFile)appContext.GetOriginalFiles()[second]).Directory());
                }
                catch (System.Exception) {
                }
                break;
            default:
                result = StrCmpLogicalW(((AudioFile)x).DisplayName(), ((AudioFile)y).DisplayName());
                break;
            case CommonTypes.SortMode.ListedName:
                try {
                    int first = appContext.IndexOfFile(((AudioFile)x).FullPath());
                    int second = appContext.IndexOfFile(((AudioFile)y).FullPath());

                    result = StrCmpLogicalW(((AudioFile)appContext.GetOriginalFiles()[first]).DisplayName(), ((AudioFile)appContext.GetOriginalFiles()[second]).DisplayName());
                }
                catch (System.Exception) {
                }
                break;
        }

        // Descending flips the sign, e.g. 1 becomes -1; the parameterless constructor leaves the
        // direction at Ascending, the enum's first value.
        return (result) * ((sortDirection == SortDirection.Ascending) ? 1 : -1);
    }

    // Private Functions

    [DllImport("shlwapi.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
    private static extern int StrCmpLogicalW(string psz1, string psz2);

    public enum SortDirection { Ascending, Descending }

    // Private Objects

    private SortDirection sortDirection;
    /// <summary>
    /// Name has no case of its own, so it falls to the default branch, which compares DisplayName.
    /// </summary>
    private CommonTypes.SortMode sortMode = CommonTypes.SortMode.Name;
    private AppContext appContext;
}
