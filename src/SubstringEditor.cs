using System;
using System.Windows.Forms;

/// <summary>
/// Editor of SubstringAction: the first and last position kept, each counted from the left or
/// from the right.
/// </summary>
public sealed class SubstringEditor : EditorControl
{
    public SubstringEditor(SubstringAction action, AppContext context, ListView listView)
        : base(action, context, listView, new string[] { "From position:", "To position:" }, "From the right", new Func<int>[] { action.SelectStart, action.SelectEnd }, new Action<int>[] { action.SelectStart, action.SelectEnd }, new Func<CommonTypes.TrimSide>[] { action.SelectStartMode, action.SelectEndMode }, new Action<CommonTypes.TrimSide>[] { action.SelectStartMode, action.SelectEndMode })
    {
    }
}
