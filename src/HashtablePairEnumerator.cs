#region Using Directives

using System.Collections;
using System.Web.UI;

#endregion

internal sealed class HashtablePairEnumerator : IEnumerator {
    private Hashtable table;
    private IDictionaryEnumerator enumerator;

    internal HashtablePairEnumerator(Hashtable table) {
        this.table = table;
        // Reset starts a new pass over the table, so after a Reset MoveNext begins again.
        Reset();
        enumerator = table.GetEnumerator();
    }

    public void Reset() {
        enumerator = table.GetEnumerator();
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
