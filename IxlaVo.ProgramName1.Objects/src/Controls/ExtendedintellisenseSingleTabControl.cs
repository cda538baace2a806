/*
 * Shows several lists of completion items in one shared tree view or list box, with a row of
 * bottom-aligned tabs holding one tab per list, and reports selection and confirmation through two
 * events. Set must run first: it stores the lists and titles, builds the tabs, fills the view from
 * list 0 and picks tree or list mode. Changing tabs refills the same view from TextLists at the
 * tab's index, so tab order and list order must match. LastSelectedValue and PrevSelindex carry
 * each tab's last selection across tab clicks.
 */
namespace IxlaVo.ProgramName1.Objects.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using IxlaVo.ProgramName1.Objects.DataStructures;

    public class ExtendedintellisenseSingleTabControl : UserControl
    {
       
        /// <summary>
        /// One item list per tab, indexed by the tab control's SelectedIndex; in list mode the
        /// getters read rows from here, not from the list box.
        /// </summary>
        private List<intellisenseTextItemList> TextLists;
        private List<string> TabPageTitles;
        private TreeView ItemtreeView;
        private ListBox ItemlistBox;
        /// <summary>
        /// Remembered selection per tab, one empty string per list to start; holds an item Value
        /// (node ToolTipText) in tree mode and a DisplayValue in list mode, matching what the two
        /// Select methods compare against.
        /// </summary>
        private List<string> LastSelectedValue;
        /// <summary>
        /// Tab whose selection the next tab click saves; -1 until Set resets it to 0, which makes
        /// the click handler skip saving.
        /// </summary>
        private int PrevSelindex;
        public bool UseSingleList;
      
      public event ExtendedintellisenseSingleTabControl.SelectedItemChangedHandler SelectedItemChanged;

        protected void raise_SelectedItemChanged(string value0, string value1)
        {
            ExtendedintellisenseSingleTabControl.SelectedItemChangedHandler selectedItemChangedEvent;
            selectedItemChangedEvent = this.SelectedItemChanged;
            if (selectedItemChangedEvent != null)
            {
                selectedItemChangedEvent(value0, value1);
            }
        }
        
       
      
      
      public event ExtendedintellisenseSingleTabControl.ValueConfirmedPressedHandler ValueConfirmed;

        protected void raise_ValueConfirmed(string value0, string value1)
        {
            ExtendedintellisenseSingleTabControl.ValueConfirmedPressedHandler valueConfirmedEvent;
            valueConfirmedEvent = this.ValueConfirmed;
            if (valueConfirmedEvent != null)
            {
                valueConfirmedEvent(value0, value1);
            }
        }
        
       
        public ExtendedintellisenseSingleTabControl()
        {
            this.InitializeComponent();
            PrevSelindex = -1;
        }

        /// <summary>
        /// Tries the current tab's tree and, on a miss, moves to the next tab, with at most one try
        /// per list. With three lists, starting on tab 0 and the value only in list 2: miss on 0,
        /// go to 1, miss, go to 2, hit and stop. If no tab matches, three GotoNextTab calls wrap
        /// back to the starting tab with its first node selected.
        /// </summary>
        public void SelectItemWithValue(string Value)
        {
            int i = 0;
            for (; i < this.TextLists.Count; i++)
            {
                if (this.SelectTreeNodeWithText(ItemtreeView.Nodes, Value)) { break; }
                GotoNextTab();
            }
        }
        #region Sets
        /// <summary>
        /// TextLists must not be null, since it is counted before the null checks below, and
        /// TabPageTitles must not be null for SetTabPages. With an empty TextLists neither view is
        /// filled and visibility is left as it was.
        /// </summary>
        public void Set(List<intellisenseTextItemList> TextLists, List<string> TabPageTitles, Boolean UseSingleList)
        {
            this.TabPageTitles = TabPageTitles;
            this.TextLists = TextLists;
            LastSelectedValue = new List<string>();
            
            for (int i=0;i<TextLists.Count;i++)
            {
                LastSelectedValue.Add("");
            }
            
            
            this.SetTabPages();

            if (!UseSingleList)
            {
                if (this.TextLists != null && this.TextLists.Count > 0)
                {
                    this.SetTreeView(this.TextLists[0]);
                    this.ItemtreeView.Visible = true;
                    this.ItemlistBox.Visible = false;
                }
            }
            else
            {
                if (this.TextLists != null && this.TextLists.Count > 0)
                {
                    this.SetListBox(this.TextLists[0]);
                    this.ItemtreeView.Visible = false;
                    this.ItemlistBox.Visible = true;
                }
            }
            this.UseSingleList = UseSingleList;
            // Tab 0 is the one just filled, so the first tab click saves its selection into
            // LastSelectedValue[0].
            PrevSelindex = 0;
        }

        public void Set(List<intellisenseTextItemList> TextLists, List<string> TabPageTitles)
        {
            this.Set(TextLists, TabPageTitles, false);
        }
        
        /// <summary>
        /// Clears and rebuilds the tree, then selects and focuses the first root node when there is
        /// one.
        /// </summary>
        public void SetTreeView(intellisenseTextItemList texts)
        {
            this.ItemtreeView.Nodes.Clear();
            this.SetTreeViewList(this.ItemtreeView.Nodes, texts);
            if (this.ItemtreeView.Nodes.Count > 0)
            {
                this.ItemtreeView.SelectedNode = this.ItemtreeView.Nodes[0];
                this.ItemtreeView.Focus();
            }
        }
        
        /// <summary>
        /// With no node matching NodeValueToSelect, the first root selected by SetTreeView stays
        /// selected.
        /// </summary>
        public void SetTreeView(intellisenseTextItemList texts, string NodeValueToSelect)
        {
            this.SetTreeView(texts);
            this.SelectTreeNodeWithText(this.ItemtreeView.Nodes, NodeValueToSelect);
        }
        
        /// <summary>
        /// Adds the item objects themselves, so each row shows its ToString text; the first row is
        /// selected and focused when any exist.
        /// </summary>
        public void SetListBox(intellisenseTextItemList texts)
        {
            this.ItemlistBox.Items.Clear();

            for (int i = 0; i < texts.Count; i++)
            {
                this.ItemlistBox.Items.Add(texts[i]);
            }
            if (this.ItemlistBox.Items.Count > 0)
            {
                this.ItemlistBox.SelectedIndex = 0;
                this.ItemlistBox.Focus();
            }
        }

        public void SetListBox(intellisenseTextItemList texts, string ValueToSelect)
        {
            this.SetListBox(texts);
            this.SelectListBoxValueWithText(ValueToSelect);
        }

        /// <summary>
        /// Compares each row's DisplayValue in the current tab's list with ValueToSelect and does
        /// not stop at a match, so when several rows share that text the last one ends up selected;
        /// with no match the selection is unchanged.
        /// </summary>
        public void SelectListBoxValueWithText(string ValueToSelect)
        {
            for (int i = 0; i < this.ItemlistBox.Items.Count; i++)
            {
                if (this.TextLists[this.ItemtabControl.SelectedIndex][i].DisplayValue == ValueToSelect)
                {
                    this.ItemlistBox.SelectedIndex = i;

                }
            }
        }
        #endregion

        /// <summary>
        /// Depth-first search on ToolTipText, which SetTreeViewList fills with each item's Value. A
        /// match at this level is selected and returned at once. Otherwise each node's children are
        /// searched, and after a hit in one subtree the later siblings' subtrees are still
        /// searched, so a later match replaces the selection. Returns true if any match was
        /// selected.
        /// </summary>
        public bool SelectTreeNodeWithText(TreeNodeCollection Nodes, string NodeValueToSelect)
        {
           
            if (Nodes == null || NodeValueToSelect == null)
            {
                return false;
            }
    
            bool FoundHalfWayDown = false;

            for (int i = 0; i < Nodes.Count; i++)
            {
                if (NodeValueToSelect == Nodes[i].ToolTipText)
                {
                    this.ItemtreeView.SelectedNode = Nodes[i];
                    return true;
                }
                else
                {
                    if (FoundHalfWayDown == false)
                    {
                        FoundHalfWayDown = this.SelectTreeNodeWithText(Nodes[i].Nodes, NodeValueToSelect);
                    }
                    else
                    {
                        this.SelectTreeNodeWithText(Nodes[i].Nodes, NodeValueToSelect);
                    }
                }
                 
            }
            return FoundHalfWayDown;
        }

        /// <summary>
        /// Replaces all tab pages with one per title; the pages are 4 pixels high and hold no
        /// controls, because the shared view above the tab strip shows the selected tab's items.
        /// </summary>
        public void SetTabPages()
        {
            this.ItemtabControl.Controls.Clear();
            this.TabPages = new List<TabPage>();
            int i = 0;
            for (; i < this.TabPageTitles.Count; i++)
            {
                this.TabPages.Add(new TabPage());
                this.TabPages[i].Name = this.TabPageTitles[i];
                this.TabPages[i].Text = this.TabPageTitles[i];
                this.TabPages[i].Location = new Point(4, 4);
                this.TabPages[i].Padding = new Padding(3);
                this.TabPages[i].Size = new Size(226, 4);
                this.TabPages[i].TabIndex = 0;
                this.TabPages[i].UseVisualStyleBackColor = true;
                this.ItemtabControl.Controls.Add(this.TabPages[i]);
            }
        }

        /// <summary>
        /// Uses DisplayValue as node text and Value as tooltip, and recurses into AssignedObject as
        /// a child list. Nodes[i] is the node just added only when Nodes starts empty, which holds
        /// for the cleared root collection and for each new child collection.
        /// </summary>
        public void SetTreeViewList(TreeNodeCollection Nodes, intellisenseTextItemList texts)
        {
            int i = 0;
            for (; i < texts.Count; i++)
            {
                Nodes.Add(texts[i].DisplayValue);
                Nodes[i].ToolTipText = texts[i].Value;
                if (texts[i].AssignedObject != null)
                {
                    SetTreeViewList(Nodes[Nodes.Count - 1].Nodes, texts[i].AssignedObject as intellisenseTextItemList);
                }
            }
        }

        /// <summary>
        /// Tree mode returns a copy of the node's ToolTipText, or null when nothing is selected;
        /// list mode needs a selected row, since it indexes TextLists by tab and by list row.
        /// </summary>
        public string GetSelectedValue()
        {
            TreeNode selectedNode = null;
            selectedNode = this.ItemtreeView.SelectedNode;
            if (UseSingleList == false)
            {
                return (selectedNode == null? null : selectedNode.ToolTipText.Clone() as String); }
            else { return TextLists[this.ItemtabControl.SelectedIndex][(int)this.ItemlistBox.SelectedIndex].Value; }
        }

        public string GetSelectedDisplayValue()
        {
            TreeNode selectedNode = null;
            selectedNode = this.ItemtreeView.SelectedNode;
            if (UseSingleList == false)
            {
                return (selectedNode == null ? null : selectedNode.Text); 
            }
            else 
            { 
                return TextLists[this.ItemtabControl.SelectedIndex][(int)this.ItemlistBox.SelectedIndex].DisplayValue;
            
            }


        }

        /// <summary>
        /// Uses the selected node, or else the first root, expands it and focuses the tree; the
        /// selection itself does not move. GotoPreviousNode takes the same steps.
        /// </summary>
        public void GotoNextNode()
        {
            TreeNode selNode = null;
            selNode = this.ItemtreeView.SelectedNode;

            if (selNode == null && this.ItemtreeView.Nodes != null && this.ItemtreeView.Nodes.Count > 0)
            {
                selNode = this.ItemtreeView.Nodes[0];
            }
            if (selNode != null)
            {
                if (!selNode.IsExpanded)
                {
                    selNode.Expand();
                }
                this.ItemtreeView.Focus();
            }
        
        }

        public void GotoPreviousNode()
        {
            TreeNode selNode = null;
            selNode = this.ItemtreeView.SelectedNode;

            if (selNode == null && this.ItemtreeView.Nodes != null && this.ItemtreeView.Nodes.Count > 0)
            {
                selNode = this.ItemtreeView.Nodes[0];
            }
            if (selNode != null)
            {
                if (!selNode.IsExpanded)
                {
                    selNode.Expand();
                }
                this.ItemtreeView.Focus();

            }

        }

        /// <summary>
        /// Focuses whichever view is in use, first selecting its first item when nothing is
        /// selected.
        /// </summary>
        public void FocusTreeView()
        {
            TreeNode selNode = null;
            selNode = this.ItemtreeView.SelectedNode;
            int selListItem = this.ItemlistBox.SelectedIndex;
            if (UseSingleList == false)
            {
                if (selNode == null && this.ItemtreeView.Nodes != null && this.ItemtreeView.Nodes.Count > 0)
                {
                    this.ItemtreeView.SelectedNode = this.ItemtreeView.Nodes[0];

                }
                 this.ItemtreeView.Focus();
            }
            else
            {

                if (selListItem == -1 && this.ItemlistBox.Items != null && this.ItemlistBox.Items.Count > 0)
                {
                    this.ItemlistBox.SelectedIndex = 0;
                }
                this.ItemlistBox.Focus();
            }
        }

        /// <summary>
        /// Wraps around: with 3 tabs, index 2 becomes 3, which equals TabCount, so it goes to 0.
        /// The view is rebuilt with its first item selected, and unlike a tab click the outgoing
        /// tab's selection is not saved.
        /// </summary>
        public void GotoNextTab()
        {
            int index = this.ItemtabControl.SelectedIndex;
            index = index + 1;
            if (index == this.ItemtabControl.TabCount)
            {
                index = 0;
            }
            this.ItemtabControl.SelectedIndex = index;
            PrevSelindex = this.ItemtabControl.SelectedIndex;
            if (UseSingleList == true)
            {
                this.SetListBox(this.TextLists[this.ItemtabControl.SelectedIndex]);
            }
            else
            {
                this.SetTreeView(this.TextLists[this.ItemtabControl.SelectedIndex]); 
            }

        }

        /// <summary>
        /// Wraps the other way: with 3 tabs, index 0 becomes -1 and goes to 2.
        /// </summary>
        public void GotoPreviousTab()
        {
            int index = this.ItemtabControl.SelectedIndex;
            index = index - 1;
            if (index < 0)
            {
                index = this.ItemtabControl.TabCount - 1;
            }
            this.ItemtabControl.SelectedIndex = index;
            PrevSelindex = this.ItemtabControl.SelectedIndex;
            if (UseSingleList == true)
            {
                this.SetListBox(this.TextLists[this.ItemtabControl.SelectedIndex]);
            }
            else
            {
                this.SetTreeView(this.TextLists[this.ItemtabControl.SelectedIndex]);
            }
        }
        
        #region Dispose
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        
        private TabControl ItemtabControl;
        
        private void InitializeComponent()
        {
            this.ItemtabControl = new System.Windows.Forms.TabControl();
            this.ItemlistBox = new System.Windows.Forms.ListBox();
            this.ItemtreeView = new System.Windows.Forms.TreeView();
            base.SuspendLayout();
            this.ItemtabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.ItemtabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ItemtabControl.Location = new System.Drawing.Point(0, 160);
            this.ItemtabControl.Name = "ItemtabControl";
            this.ItemtabControl.SelectedIndex = 0;
            this.ItemtabControl.Size = new System.Drawing.Size(233, 30);
            this.ItemtabControl.TabIndex = 1;
            this.ItemtabControl.TabStop = false;
            this.ItemtabControl.Click += new System.EventHandler(this.ItemtabControl_Click);
            this.ItemtabControl.TabIndexChanged += new System.EventHandler(this.ItemtabControl_TabIndexChanged);
            this.ItemlistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ItemlistBox.FormattingEnabled = true;
            this.ItemlistBox.Location = new System.Drawing.Point(0, 0);
            this.ItemlistBox.Name = "ItemlistBox";
            this.ItemlistBox.Size = new System.Drawing.Size(233, 160);
            this.ItemlistBox.TabIndex = 0;
            this.ItemlistBox.TabStop = false;
            this.ItemlistBox.Visible = false;
            this.ItemlistBox.DoubleClick += new System.EventHandler(this.ItemlistBox_DoubleClick);
            this.ItemtreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ItemtreeView.FullRowSelect = true;
            this.ItemtreeView.Location = new System.Drawing.Point(0, 0);
            this.ItemtreeView.Name = "ItemtreeView";
            this.ItemtreeView.ShowNodeToolTips = true;
            this.ItemtreeView.Size = new System.Drawing.Size(233, 168);
            this.ItemtreeView.TabIndex = 2;
            this.ItemtreeView.TabStop = false;
            this.ItemtreeView.DoubleClick += new System.EventHandler(this.ItemtreeView_DoubleClick);
            this.ItemtreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ItemtreeView_AfterSelect);
            this.ItemtreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ItemtreeView_KeyDown);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            base.Controls.Add(this.ItemtreeView);
            base.Controls.Add(this.ItemlistBox);
            base.Controls.Add(this.ItemtabControl);
            this.Name = "ExtendedintellisenseSingleTabControl";
            base.Size = new System.Drawing.Size(234, 193);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ExtendedintellisenseSingleTabControl_MouseDoubleClick);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ExtendedintellisenseSingleTabControl_KeyUp);
            base.ResumeLayout(false);
        }
        #endregion

        public delegate void SelectedItemChangedHandler(string SelectedItem, string SelectedItemValue);
        public delegate void ValueConfirmedPressedHandler(string SelectedItem, string SelectedItemValue);
       
       
       

        private void ItemtabControl_TabIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the outgoing tab's selection under PrevSelindex, then refills the view from the
        /// clicked tab and restores that tab's remembered item. For example, clicking from tab 0 to
        /// tab 1 in tree mode stores the node's ToolTipText in LastSelectedValue[0] and reselects
        /// LastSelectedValue[1].
        /// </summary>
        private void ItemtabControl_Click(object sender, EventArgs e)
        {
            TreeNode selNode = null;

            try 
            {
                if (this.TextLists != null && this.ItemtabControl.SelectedIndex < this.TextLists.Count)
                {
                    selNode = this.ItemtreeView.SelectedNode;
                    int selListItem = this.ItemlistBox.SelectedIndex;
                    if (UseSingleList == false)
                    {
                        if (selNode != null && PrevSelindex != -1)
                        {
                            LastSelectedValue[PrevSelindex] = selNode.ToolTipText.Clone() as String;
                        }
                        this.SetTreeView(this.TextLists[this.ItemtabControl.SelectedIndex], LastSelectedValue[ItemtabControl.SelectedIndex]);
                    
                    }
                    else
                    {
                        if (selListItem != -1 && PrevSelindex != -1)
                        {
                            // The outgoing row is read from TextLists at PrevSelindex, because the
                            // list box still shows the outgoing tab's items at this point.
                            LastSelectedValue[PrevSelindex] = this.TextLists[PrevSelindex][(int)this.ItemlistBox.SelectedIndex].DisplayValue;
                        }
                        this.SetListBox(this.TextLists[this.ItemtabControl.SelectedIndex], LastSelectedValue[ItemtabControl.SelectedIndex]);

                    }
                    PrevSelindex = ItemtabControl.SelectedIndex;
                }
            }
            catch(Exception ex)
            {
                // The error is shown in a message box, and PrevSelindex still moves to the new
                // tab, so the next click saves into that tab.
                PrevSelindex = ItemtabControl.SelectedIndex;
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void ItemtreeView_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void ExtendedintellisenseSingleTabControl_KeyUp(object sender, KeyEventArgs e)
        {
           
            
        }

        private void ExtendedintellisenseSingleTabControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// With no node selected, listeners get empty strings for both text and value.
        /// </summary>
        private void ItemtreeView_DoubleClick(object sender, EventArgs e)
        {
            TreeNode selNode = null;
            selNode = this.ItemtreeView.SelectedNode;

            if (selNode == null)
            {
                this.raise_ValueConfirmed("", "");
            }
            else
            {
                this.raise_ValueConfirmed(this.GetSelectedDisplayValue(), this.GetSelectedValue());
                
            }
        }

        private void ItemlistBox_DoubleClick(object sender, EventArgs e)
        {
           
            this.raise_ValueConfirmed(this.GetSelectedDisplayValue(), this.GetSelectedValue());
            
        }

        private void ItemtreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.raise_SelectedItemChanged(this.GetSelectedDisplayValue(), this.GetSelectedValue());
        }

        protected List<TabPage> TabPages;
    }
}
