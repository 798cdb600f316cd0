/*
 * Event data holding one string, set at construction and readable or replaceable afterwards.
 */
using System;
using System.Windows.Forms;

public sealed class TextEventArgs : System.EventArgs
{
	private string p_item;
	public TextEventArgs(string item)
	{
		SetText(item);
	}

	public string GetText()
	{
		return p_item;
	}

	public void SetText(string item)
	{
		p_item = item;
	}

}
