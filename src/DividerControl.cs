/*
 * Draws an etched horizontal rule across the top of its client area: a dark one-pixel line with a
 * light line just below it.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

public sealed class DividerControl : Control {
	#region [] Properties
	private System.ComponentModel.IContainer components;
	#endregion

	#region [] Constructors
	public DividerControl() {
		InitializeComponent();
	}
	#endregion

	#region [] Methods
	protected override void OnPaint(PaintEventArgs e) {
		// The pens are created and disposed on each paint; the base painting runs after the two
		// lines.
		Pen darkPen = new Pen(Color.FromArgb(172, 168, 153));
		Pen lightPen = new Pen(Color.FromArgb(254, 254, 254));

		e.Graphics.DrawLine(darkPen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y);
		
		e.Graphics.DrawLine(lightPen, ClientRectangle.X, ClientRectangle.Y + 1, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y + 1);
		
		darkPen.Dispose();
		lightPen.Dispose();

		base.OnPaint(e);
	}

	protected override void Dispose(bool disposing) {
		// Frees the designer container only on an explicit dispose, not from the finalizer.
		if(disposing && components != null) {
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
	}
	#endregion
}
