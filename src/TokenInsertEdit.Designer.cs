using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

public sealed class TokenInsertEdit : UserControl
{
    private IContainer components;
    private DevExpress.XtraEditors.ButtonEdit buttonEdit;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem group1MenuItem;
    private ToolStripMenuItem group2MenuItem;
    private ToolStripMenuItem group3MenuItem;
    private ToolStripMenuItem group4MenuItem;
    private ToolStripMenuItem group4Item1;
    private ToolStripMenuItem group4Item2;
    private ToolStripMenuItem group4Item3;
    private ToolStripMenuItem group4Item4;
    private ToolStripMenuItem group4Item5;
    private ToolStripMenuItem group4Item6;
    private ToolStripMenuItem group4Item7;
    private ToolStripMenuItem group3Item1;
    private ToolStripMenuItem group3Item2;
    private ToolStripMenuItem group3Item3;
    private ToolStripMenuItem group3Item4;
    private ToolStripMenuItem group3Item5;
    private ToolStripMenuItem group6MenuItem;
    private ToolStripMenuItem group2Item1;
    private ToolStripMenuItem group2Item2;
    private ToolStripMenuItem group2Item3;
    private ToolStripMenuItem group2Item5;
    private ToolStripMenuItem group2Item6;
    private ToolStripMenuItem group2Item7;
    private ToolStripMenuItem group2Item8;
    private ToolStripMenuItem group2Item9;
    private ToolStripMenuItem group2Item10;
    private ToolStripMenuItem group1Item1;
    private ToolStripMenuItem group1Item2;
    private ToolStripMenuItem group1Item3;
    private ToolStripMenuItem group1Item4;
    private ToolStripMenuItem group6Item1;
    private ToolStripMenuItem group6Item2;
    private ToolStripMenuItem group6Item3;
    private ToolStripMenuItem group6Item4;
    private ToolStripMenuItem group6Item5;
    private ToolStripMenuItem group6Item6;
    private ToolStripMenuItem group6Item7;
    private ToolStripMenuItem clearMenuItem;
    private ToolStripMenuItem group7MenuItem;
    private ToolStripMenuItem group7Item1;
    private ToolStripMenuItem group7Item2;
    private ToolStripMenuItem group7Item3;
    private ToolStripMenuItem group7Item4;
    private ToolStripMenuItem group7Item5;
    private ToolStripMenuItem group7Item6;
    private ToolStripMenuItem group7Item7;
    private ToolStripMenuItem group7Item8;
    private ToolStripMenuItem group7Item9;
    private ToolStripMenuItem group7Item10;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    private ToolStripMenuItem group5MenuItem;
    private ToolStripMenuItem group5Item1;
    private ToolStripMenuItem group5Item2;
    private ToolStripMenuItem group2Item4;
    private ToolStripMenuItem group2Item11;
    private ToolStripMenuItem insertMenuItem;
    private TextChangedHandler textChanged;

    public TokenInsertEdit()
    {
        InitializeComponent();
    }
    
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    
    private void InitializeComponent()
    {
        components = new Container();
        buttonEdit = new DevExpress.XtraEditors.ButtonEdit();
        contextMenu = new ContextMenuStrip(components);
        group1MenuItem = new ToolStripMenuItem();
        group1Item1 = new ToolStripMenuItem();
        group1Item2 = new ToolStripMenuItem();
        group1Item3 = new ToolStripMenuItem();
        group1Item4 = new ToolStripMenuItem();
        group2MenuItem = new ToolStripMenuItem();
        group2Item1 = new ToolStripMenuItem();
        group2Item2 = new ToolStripMenuItem();
        group2Item3 = new ToolStripMenuItem();
        group2Item4 = new ToolStripMenuItem();
        group2Item5 = new ToolStripMenuItem();
        group2Item6 = new ToolStripMenuItem();
        group2Item7 = new ToolStripMenuItem();
        group2Item8 = new ToolStripMenuItem();
        group2Item9 = new ToolStripMenuItem();
        group2Item10 = new ToolStripMenuItem();
        group2Item11 = new ToolStripMenuItem();
        group3MenuItem = new ToolStripMenuItem();
        group3Item1 = new ToolStripMenuItem();
        group3Item2 = new ToolStripMenuItem();
        group3Item3 = new ToolStripMenuItem();
        group3Item4 = new ToolStripMenuItem();
        group3Item5 = new ToolStripMenuItem();
        group4MenuItem = new ToolStripMenuItem();
        group4Item1 = new ToolStripMenuItem();
        group4Item2 = new ToolStripMenuItem();
        group4Item3 = new ToolStripMenuItem();
        group4Item4 = new ToolStripMenuItem();
        group4Item5 = new ToolStripMenuItem();
        group4Item6 = new ToolStripMenuItem();
        group4Item7 = new ToolStripMenuItem();
        group5MenuItem = new ToolStripMenuItem();
        group5Item1 = new ToolStripMenuItem();
        group5Item2 = new ToolStripMenuItem();
        group6MenuItem = new ToolStripMenuItem();
        group6Item1 = new ToolStripMenuItem();
        group6Item2 = new ToolStripMenuItem();
        group6Item3 = new ToolStripMenuItem();
        group6Item4 = new ToolStripMenuItem();
        group6Item5 = new ToolStripMenuItem();
        group6Item6 = new ToolStripMenuItem();
        group6Item7 = new ToolStripMenuItem();
        group7MenuItem = new ToolStripMenuItem();
        group7Item1 = new ToolStripMenuItem();
        group7Item2 = new ToolStripMenuItem();
        group7Item3 = new ToolStripMenuItem();
        group7Item4 = new ToolStripMenuItem();
        group7Item5 = new ToolStripMenuItem();
        group7Item6 = new ToolStripMenuItem();
        group7Item7 = new ToolStripMenuItem();
        group7Item8 = new ToolStripMenuItem();
        group7Item9 = new ToolStripMenuItem();
        group7Item10 = new ToolStripMenuItem();
        insertMenuItem = new ToolStripMenuItem();
        clearMenuItem = new ToolStripMenuItem();
        folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
        ((System.ComponentModel.ISupportInitialize)(buttonEdit.Properties)).BeginInit();
        contextMenu.SuspendLayout();
        SuspendLayout();
        //
        // buttonEdit
        //
        buttonEdit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        buttonEdit.Location = new Point(1, 1);
        buttonEdit.Name = ResourceStrings.wk(-959917437);
        buttonEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton((ButtonPredefines)(-4)),
            new EditorButton()});
        buttonEdit.Size = new Size(144, 20);
        buttonEdit.TabIndex = 0;
        buttonEdit.ButtonClick += new ButtonPressedEventHandler(ButtonEdit_ButtonClick);
        buttonEdit.EditValueChanged += new EventHandler(ButtonEdit_EditValueChanged);
        //
        // contextMenu
        //
        contextMenu.Items.AddRange(new ToolStripItem[] {
            group1MenuItem, group2MenuItem, group3MenuItem, group4MenuItem, group5MenuItem, group6MenuItem, group7MenuItem, insertMenuItem, clearMenuItem});
        contextMenu.Name = ResourceStrings.wk(-959917419);
        contextMenu.Size = new Size(222, 224);
        //
        // group1MenuItem
        //
        group1MenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            group1Item1, group1Item2, group1Item3, group1Item4});
        group1MenuItem.Name = ResourceStrings.wk(-959917330);
        group1MenuItem.Size = new Size(221, 22);
        group1MenuItem.Text = ResourceStrings.wk(-959917362);
        //
        // group1Item1
        //
        group1Item1.Name = ResourceStrings.wk(-959917345);
        group1Item1.Size = new Size(221, 22);
        group1Item1.Text = ResourceStrings.wk(-959917297);
        group1Item1.Click += new EventHandler(Group1Item1_Click);
        //
        // group1Item2
        //
        group1Item2.Name = ResourceStrings.wk(-959917202);
        group1Item2.Size = new Size(221, 22);
        group1Item2.Text = ResourceStrings.wk(-959917231);
        group1Item2.Click += new EventHandler(Group1Item2_Click);
        //
        // group1Item3
        //
        group1Item3.Name = ResourceStrings.wk(-959917133);
        group1Item3.Size = new Size(221, 22);
        group1Item3.Text = ResourceStrings.wk(-959917166);
        group1Item3.Click += new EventHandler(Group1Item3_Click);
        //
        // group1Item4
        //
        group1Item4.Name = ResourceStrings.wk(-959917086);
        group1Item4.Size = new Size(221, 22);
        group1Item4.Text = ResourceStrings.wk(-959917118);
        group1Item4.Click += new EventHandler(Group1Item4_Click);
        //
        // group2MenuItem
        //
        group2MenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            group2Item1, group2Item2, group2Item3, group2Item4, group2Item5, group2Item6, group2Item7, group2Item8, group2Item9, group2Item10, group2Item11});
        group2MenuItem.Name = ResourceStrings.wk(-959917102);
        group2MenuItem.Size = new Size(221, 22);
        group2MenuItem.Text = ResourceStrings.wk(-959918020);
        //
        // group2Item1
        //
        group2Item1.Name = ResourceStrings.wk(-959918058);
        group2Item1.Size = new Size(174, 22);
        group2Item1.Text = ResourceStrings.wk(-959917963);
        group2Item1.Click += new EventHandler(Group2Item1_Click);
        //
        // group2Item2
        //
        group2Item2.Name = ResourceStrings.wk(-959918012);
        group2Item2.Size = new Size(174, 22);
        group2Item2.Text = ResourceStrings.wk(-959917919);
        group2Item2.Click += new EventHandler(Group2Item2_Click);
        //
        // group2Item3
        //
        group2Item3.Name = ResourceStrings.wk(-959917890);
        group2Item3.Size = new Size(174, 22);
        group2Item3.Text = ResourceStrings.wk(-959917849);
        group2Item3.Click += new EventHandler(Group2Item3_Click);
        //
        // group2Item4
        //
        group2Item4.Name = ResourceStrings.wk(-959917834);
        group2Item4.Size = new Size(174, 22);
        group2Item4.Text = ResourceStrings.wk(-959917869);
        group2Item4.Click += new EventHandler(Group2Item4_Click);
        //
        // group2Item5
        //
        group2Item5.Name = ResourceStrings.wk(-959917792);
        group2Item5.Size = new Size(174, 22);
        group2Item5.Text = ResourceStrings.wk(-959917824);
        group2Item5.Click += new EventHandler(Group2Item5_Click);
        //
        // group2Item6
        //
        group2Item6.Name = ResourceStrings.wk(-959917808);
        group2Item6.Size = new Size(174, 22);
        group2Item6.Text = ResourceStrings.wk(-959917699);
        group2Item6.Click += new EventHandler(Group2Item6_Click);
        //
        // group2Item7
        //
        group2Item7.Name = ResourceStrings.wk(-959917750);
        group2Item7.Size = new Size(174, 22);
        group2Item7.Text = ResourceStrings.wk(-959917646);
        group2Item7.Click += new EventHandler(Group2Item7_Click);
        //
        // group2Item8
        //
        group2Item8.Name = ResourceStrings.wk(-959917687);
        group2Item8.Size = new Size(174, 22);
        group2Item8.Text = ResourceStrings.wk(-959917583);
        group2Item8.Click += new EventHandler(Group2Item8_Click);
        //
        // group2Item9
        //
        group2Item9.Name = ResourceStrings.wk(-959917624);
        group2Item9.Size = new Size(174, 22);
        group2Item9.Text = ResourceStrings.wk(-959916504);
        group2Item9.Click += new EventHandler(Group2Item9_Click);
        //
        // group2Item10
        //
        group2Item10.Name = ResourceStrings.wk(-959916488);
        group2Item10.Size = new Size(174, 22);
        group2Item10.Text = ResourceStrings.wk(-959916441);
        group2Item10.Click += new EventHandler(Group2Item10_Click);
        //
        // group2Item11
        //
        group2Item11.Name = ResourceStrings.wk(-959916427);
        group2Item11.Size = new Size(174, 22);
        group2Item11.Text = ResourceStrings.wk(-959916463);
        group2Item11.Click += new EventHandler(Group2Item11_Click);
        //
        // group3MenuItem
        //
        group3MenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            group3Item1, group3Item2, group3Item3, group3Item4, group3Item5});
        group3MenuItem.Name = ResourceStrings.wk(-959916371);
        group3MenuItem.Size = new Size(221, 22);
        group3MenuItem.Text = ResourceStrings.wk(-959916416);
        //
        // group3Item1
        //
        group3Item1.Name = ResourceStrings.wk(-959916396);
        group3Item1.Size = new Size(188, 22);
        group3Item1.Text = ResourceStrings.wk(-959916303);
        group3Item1.Click += new EventHandler(Group3Item1_Click);
        //
        // group3Item2
        //
        group3Item2.Name = ResourceStrings.wk(-959916338);
        group3Item2.Size = new Size(188, 22);
        group3Item2.Text = ResourceStrings.wk(-959916255);
        group3Item2.Click += new EventHandler(Group3Item2_Click);
        //
        // group3Item3
        //
        group3Item3.Name = ResourceStrings.wk(-959916235);
        group3Item3.Size = new Size(188, 22);
        group3Item3.Text = ResourceStrings.wk(-959916265);
        group3Item3.Click += new EventHandler(Group3Item3_Click);
        //
        // group3Item4
        //
        group3Item4.Name = ResourceStrings.wk(-959916262);
        group3Item4.Size = new Size(188, 22);
        group3Item4.Text = ResourceStrings.wk(-959916224);
        group3Item4.Click += new EventHandler(Group3Item4_Click);
        //
        // group3Item5
        //
        group3Item5.Name = ResourceStrings.wk(-959916122);
        group3Item5.Size = new Size(188, 22);
        group3Item5.Text = ResourceStrings.wk(-959916150);
        group3Item5.Click += new EventHandler(Group3Item5_Click);
        //
        // group4MenuItem
        //
        group4MenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            group4Item1, group4Item2, group4Item3, group4Item4, group4Item5, group4Item6, group4Item7});
        group4MenuItem.Name = ResourceStrings.wk(-959916050);
        group4MenuItem.Size = new Size(221, 22);
        group4MenuItem.Text = ResourceStrings.wk(-959916084);
        //
        // group4Item1
        //
        group4Item1.Name = ResourceStrings.wk(-959916070);
        group4Item1.Size = new Size(190, 22);
        group4Item1.Text = ResourceStrings.wk(-959917054);
        group4Item1.Click += new EventHandler(Group4Item1_Click);
        //
        // group4Item2
        //
        group4Item2.Name = ResourceStrings.wk(-959917031);
        group4Item2.Size = new Size(190, 22);
        group4Item2.Text = ResourceStrings.wk(-959916977);
        group4Item2.Click += new EventHandler(Group4Item2_Click);
        //
        // group4Item3
        //
        group4Item3.Name = ResourceStrings.wk(-959916892);
        group4Item3.Size = new Size(190, 22);
        group4Item3.Text = ResourceStrings.wk(-959916926);
        group4Item3.Click += new EventHandler(Group4Item3_Click);
        //
        // group4Item4
        //
        group4Item4.Name = ResourceStrings.wk(-959916912);
        group4Item4.Size = new Size(190, 22);
        group4Item4.Text = ResourceStrings.wk(-959916803);
        group4Item4.Click += new EventHandler(Group4Item4_Click);
        //
        // group4Item5
        //
        group4Item5.Name = ResourceStrings.wk(-959916854);
        group4Item5.Size = new Size(190, 22);
        group4Item5.Text = ResourceStrings.wk(-959916746);
        group4Item5.Click += new EventHandler(Group4Item5_Click);
        //
        // group4Item6
        //
        group4Item6.Name = ResourceStrings.wk(-959916798);
        group4Item6.Size = new Size(190, 22);
        group4Item6.Text = ResourceStrings.wk(-959916691);
        group4Item6.Click += new EventHandler(Group4Item6_Click);
        //
        // group4Item7
        //
        group4Item7.Name = ResourceStrings.wk(-959916680);
        group4Item7.Size = new Size(190, 22);
        group4Item7.Text = ResourceStrings.wk(-959916639);
        group4Item7.Click += new EventHandler(Group4Item7_Click);
        //
        // group5MenuItem
        //
        group5MenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            group5Item1, group5Item2});
        group5MenuItem.Name = ResourceStrings.wk(-959916614);
        group5MenuItem.Size = new Size(221, 22);
        group5MenuItem.Text = ResourceStrings.wk(-959916645);
        //
        // group5Item1
        //
        group5Item1.Name = ResourceStrings.wk(-959916563);
        group5Item1.Size = new Size(129, 22);
        group5Item1.Text = ResourceStrings.wk(-959916594);
        group5Item1.Click += new EventHandler(Group5Item1_Click);
        //
        // group5Item2
        //
        group5Item2.Name = ResourceStrings.wk(-959916577);
        group5Item2.Size = new Size(129, 22);
        group5Item2.Text = ResourceStrings.wk(-959911376);
        group5Item2.Click += new EventHandler(Group5Item2_Click);
        //
        // group6MenuItem
        //
        group6MenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            group6Item1, group6Item2, group6Item3, group6Item4, group6Item5, group6Item6, group6Item7});
        group6MenuItem.Name = ResourceStrings.wk(-959911423);
        group6MenuItem.Size = new Size(221, 22);
        group6MenuItem.Text = ResourceStrings.wk(-959911322);
        //
        // group6Item1
        //
        group6Item1.Name = ResourceStrings.wk(-959911307);
        group6Item1.Size = new Size(152, 22);
        group6Item1.Text = ResourceStrings.wk(-959911342);
        group6Item1.Click += new EventHandler(Group6Item1_Click);
        //
        // group6Item2
        //
        group6Item2.Name = ResourceStrings.wk(-959911249);
        group6Item2.Size = new Size(152, 22);
        group6Item2.Text = ResourceStrings.wk(-959919863);
        group6Item2.Click += new EventHandler(Group6Item2_Click);
        //
        // group6Item3
        //
        group6Item3.Name = ResourceStrings.wk(-959911295);
        group6Item3.Size = new Size(152, 22);
        group6Item3.Text = ResourceStrings.wk(-959911196);
        group6Item3.Click += new EventHandler(Group6Item3_Click);
        //
        // group6Item4
        //
        group6Item4.Name = ResourceStrings.wk(-959911192);
        group6Item4.Size = new Size(152, 22);
        group6Item4.Text = ResourceStrings.wk(-959911221);
        group6Item4.Click += new EventHandler(Group6Item4_Click);
        //
        // group6Item5
        //
        group6Item5.Name = ResourceStrings.wk(-959911201);
        group6Item5.Size = new Size(152, 22);
        group6Item5.Text = ResourceStrings.wk(-959911117);
        group6Item5.Click += new EventHandler(Group6Item5_Click);
        //
        // group6Item6
        //
        group6Item6.Name = ResourceStrings.wk(-959911112);
        group6Item6.Size = new Size(152, 22);
        group6Item6.Text = ResourceStrings.wk(-959911141);
        group6Item6.Click += new EventHandler(Group6Item6_Click);
        //
        // group6Item7
        //
        group6Item7.Name = ResourceStrings.wk(-959911057);
        group6Item7.Size = new Size(152, 22);
        group6Item7.Text = ResourceStrings.wk(-959911089);
        group6Item7.Click += new EventHandler(Group6Item7_Click);
        //
        // group7MenuItem
        //
        group7MenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            group7Item1, group7Item2, group7Item3, group7Item4, group7Item5, group7Item6, group7Item7, group7Item8, group7Item9, group7Item10});
        group7MenuItem.Name = ResourceStrings.wk(-959911087);
        group7MenuItem.Size = new Size(221, 22);
        group7MenuItem.Text = ResourceStrings.wk(-959911037);
        //
        // group7Item1
        //
        group7Item1.Name = ResourceStrings.wk(-959910941);
        group7Item1.Size = new Size(169, 22);
        group7Item1.Text = ResourceStrings.wk(-959919863);
        group7Item1.Click += new EventHandler(Group7Item1_Click);
        //
        // group7Item2
        //
        group7Item2.Name = ResourceStrings.wk(-959910972);
        group7Item2.Size = new Size(169, 22);
        group7Item2.Text = ResourceStrings.wk(-959911196);
        group7Item2.Click += new EventHandler(Group7Item2_Click);
        //
        // group7Item3
        //
        group7Item3.Name = ResourceStrings.wk(-959911898);
        group7Item3.Size = new Size(169, 22);
        group7Item3.Text = ResourceStrings.wk(-959911221);
        group7Item3.Click += new EventHandler(Group7Item3_Click);
        //
        // group7Item4
        //
        group7Item4.Name = ResourceStrings.wk(-959911880);
        group7Item4.Size = new Size(169, 22);
        group7Item4.Text = ResourceStrings.wk(-959911342);
        group7Item4.Click += new EventHandler(Group7Item4_Click);
        //
        // group7Item5
        //
        group7Item5.Name = ResourceStrings.wk(-959911836);
        group7Item5.Size = new Size(169, 22);
        group7Item5.Text = ResourceStrings.wk(-959911117);
        group7Item5.Click += new EventHandler(Group7Item5_Click);
        //
        // group7Item6
        //
        group7Item6.Name = ResourceStrings.wk(-959911865);
        group7Item6.Size = new Size(169, 22);
        group7Item6.Text = ResourceStrings.wk(-959911772);
        group7Item6.Click += new EventHandler(Group7Item6_Click);
        //
        // group7Item7
        //
        group7Item7.Name = ResourceStrings.wk(-959911760);
        group7Item7.Size = new Size(169, 22);
        group7Item7.Text = ResourceStrings.wk(-959911782);
        group7Item7.Click += new EventHandler(Group7Item7_Click);
        //
        // group7Item8
        //
        group7Item8.Name = ResourceStrings.wk(-959911693);
        group7Item8.Size = new Size(169, 22);
        group7Item8.Text = ResourceStrings.wk(-959911726);
        group7Item8.Click += new EventHandler(Group7Item8_Click);
        //
        // group7Item9
        //
        group7Item9.Name = ResourceStrings.wk(-959911647);
        group7Item9.Size = new Size(169, 22);
        group7Item9.Text = ResourceStrings.wk(-959911666);
        group7Item9.Click += new EventHandler(Group7Item9_Click);
        //
        // group7Item10
        //
        group7Item10.Name = ResourceStrings.wk(-959911653);
        group7Item10.Size = new Size(169, 22);
        group7Item10.Text = ResourceStrings.wk(-959911609);
        group7Item10.Click += new EventHandler(Group7Item10_Click);
        //
        // insertMenuItem
        //
        insertMenuItem.Name = ResourceStrings.wk(-959911597);
        insertMenuItem.Size = new Size(221, 22);
        insertMenuItem.Text = ResourceStrings.wk(-959911492);
        insertMenuItem.Click += new EventHandler(InsertMenuItem_Click);
        //
        // clearMenuItem
        //
        clearMenuItem.Image = (Image)ImageResources.GetBitmap46();
        clearMenuItem.Name = ResourceStrings.wk(-959911531);
        clearMenuItem.Size = new Size(221, 22);
        clearMenuItem.Text = ResourceStrings.wk(-959911436);
        clearMenuItem.Click += new EventHandler(ClearMenuItem_Click);
        //
        // TokenInsertEdit
        //
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(buttonEdit);
        Name = ResourceStrings.wk(-959911485);
        Size = new Size(148, 24);
        ((System.ComponentModel.ISupportInitialize)(buttonEdit.Properties)).EndInit();
        contextMenu.ResumeLayout(false);
        ResumeLayout(false);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddTextChangedHandler(TextChangedHandler handler)
    {
        textChanged = ((TextChangedHandler)(System.Delegate.Combine(textChanged, handler)));
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveTextChangedHandler(TextChangedHandler handler)
    {
        textChanged = ((TextChangedHandler)(System.Delegate.Remove(textChanged, handler)));
    }

    public void SetText(string text)
    {
        buttonEdit.Text = text;
    }
    
    protected void RaiseTextChanged(TextEventArgs e)
    {
        if (textChanged != null)
        {
            textChanged(this, e);
        }
    }
    
    private void ButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        if (e.Button.Index == 0)
        {
            Point point = Control.MousePosition;
            Point location = new Point(point.X, Control.MousePosition.Y);
            contextMenu.Show(location);
        }
        
        if (e.Button.Index == 1)
        {
            folderBrowserDialog.Description = ResourceStrings.wk(-959911460);
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                buttonEdit.Text = folderBrowserDialog.SelectedPath;
            }
        }
    }
    
    private void Group1Item1_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910397));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group1Item2_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910382));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group1Item3_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910284));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group1Item4_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910334));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void ButtonEdit_EditValueChanged(object sender, EventArgs e)
    {
        RaiseTextChanged(new TextEventArgs(buttonEdit.Text));
    }
    
    private void ClearMenuItem_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = string.Empty;
    }
    
    private void Group2Item1_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910315));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group2Item2_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910237));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group2Item3_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910209));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group2Item5_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910259));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group2Item6_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910256));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group2Item7_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910164));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group2Item8_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910201));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group2Item9_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910190));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group2Item10_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910107));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group3Item1_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910089));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group3Item2_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910141));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group3Item3_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910128));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group3Item4_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910036));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group3Item5_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910068));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group4Item1_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959909974));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group4Item2_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910015));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group4Item3_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959909914));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group4Item4_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959909901));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group4Item5_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959909937));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group4Item6_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959909926));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group4Item7_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910860));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group6Item1_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910900));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group6Item2_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910887));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group6Item3_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910794));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group6Item4_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910844));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group6Item5_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910830));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group6Item6_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910751));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group6Item7_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910721));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group7Item1_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910773));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group7Item2_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910683));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group7Item3_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910672));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group7Item4_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910709));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group7Item5_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910619));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group7Item6_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910607));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group7Item7_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910645));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group7Item8_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910558));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group7Item9_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910535));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group7Item10_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910573));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group5Item1_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910485));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group5Item2_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910469));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group2Item4_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910517));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void Group2Item11_Click(object sender, EventArgs e)
    {
        buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910425));
        buttonEdit.SelectionLength = 0;
        buttonEdit.SelectionStart = buttonEdit.Text.Length;
    }
    
    private void InsertMenuItem_Click(object sender, EventArgs e)
    {
        InsertDialog dialog = new InsertDialog();
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            buttonEdit.Text = buttonEdit.Text.Insert(buttonEdit.SelectionStart, ResourceStrings.wk(-959910414) + dialog.SelectedValue + ResourceStrings.wk(-959910460));
            buttonEdit.SelectionLength = 0;
            buttonEdit.SelectionStart = buttonEdit.Text.Length;
        }
        
        dialog.Dispose();
    }
}
