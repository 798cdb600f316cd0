using System;
using System.Windows.Forms;

/// <summary>
/// Editor of TrimRule: how many characters are trimmed, and from which end of the name.
/// </summary>
public sealed class TrimEditor : EditorControl
{
    public TrimEditor(TrimRule rule, AppContext context, ListView listView)
        : base(rule, context, listView, new string[] { "Characters:" }, "From the end", new Func<int>[] { rule.GetTrimCount }, new Action<int>[] { rule.SetTrimCount }, new Func<CommonTypes.TrimSide>[] { rule.GetTrimSide }, new Action<CommonTypes.TrimSide>[] { rule.SetTrimSide })
    {
    }
}
