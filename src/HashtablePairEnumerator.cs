#region Using Directives

using System.Collections;
using System.Web.UI;

#endregion

internal sealed class HashtablePairEnumerator : IEnumerator {
    private Hashtable table;
    private IDictionaryEnumerator enumerator;

    internal HashtablePairEnumerator(Hashtable table) {
        this.table = table;
        // Reset nulls the enumerator, so after a Reset MoveNext only returns false and the pass
        // cannot be restarted.
        Reset();
        enumerator = table.GetEnumerator();
    }

    public void Reset() {
        enumerator = null;
    }

    public object Current {
        get {
            // Builds a new Pair on each read.
            return new Pair(enumerator.Key, enumerator.Value);
        }
    }

    public bool MoveNext() {
        if (enumerator != null && enumerator.MoveNext()) {
            return true;
        }
        return false;
    }
}
