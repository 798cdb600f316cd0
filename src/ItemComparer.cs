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

        // StrCmpLogicalW orders embedded numbers by value, so "track2" sorts before "track10".
        switch (sortMode) {
            case CommonTypes.SortMode.Type:
                result = StrCmpLogicalW(CommonTypes.ahl(((AudioFile)x).bqc()), CommonTypes.ahl(((AudioFile)y).bqc()));
                break;
            case CommonTypes.SortMode.NewName:
                result = StrCmpLogicalW(((AudioFile)x).sx(), ((AudioFile)y).sx());
                break;
            case CommonTypes.SortMode.ListedNewName:
                try {
                    // The listed modes look up each item's entry in the context list and compare
                    // those entries instead. If the lookup or cast fails, the result stays 0 and
                    // the pair is treated as equal.
                    int first = appContext.brw(((AudioFile)x).su());
                    int second = appContext.brw(((AudioFile)y).su());

                    result = StrCmpLogicalW(((AudioFile)appContext.bsn()[first]).sx(), ((AudioFile)appContext.bsn()[second]).sx());
                }
                catch (System.Exception) {
                }
                break;
            default:
                result = StrCmpLogicalW(((AudioFile)x).bqa(), ((AudioFile)y).bqa());
                break;
            case CommonTypes.SortMode.ListedName:
                try {
                    int first = appContext.brw(((AudioFile)x).su());
                    int second = appContext.brw(((AudioFile)y).su());

                    result = StrCmpLogicalW(((AudioFile)appContext.bsn()[first]).bqa(), ((AudioFile)appContext.bsn()[second]).bqa());
                }
                catch (System.Exception) {
                }
                break;
        }

        // Descending order is made by negating the ascending result, so equal items stay at 0 in
        // both directions.
        return (result) * ((sortDirection == SortDirection.Ascending) ? 1 : -1);
    }

    // Private Functions

    [DllImport("shlwapi.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
    private static extern int StrCmpLogicalW(string psz1, string psz2);

    // Private Objects

    private SortDirection sortDirection;
    private CommonTypes.SortMode sortMode = CommonTypes.SortMode.Name;
    private AppContext appContext;
}
