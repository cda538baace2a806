/*
 * Wraps the tab control in a borderless popup form that turns keys and double-clicks into one
 * confirmation event. The constructor creates the control, hooks its ValueConfirmed event to
 * EnterKeyPressed and only then calls Set with the caller's lists, titles and mode. With
 * KeyPreview set, the form's KeyUp handler gets keys first: Tab cycles tabs, Enter raises
 * ItemSelectedAndConfirmed with the current text and value and closes, Escape closes without
 * raising it, and arrow keys refocus the view. Losing activation also closes the form.
 */
namespace IxlaVo.ProgramName1.Objects.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.Windows.Forms;
    using IxlaVo.ProgramName1.Objects.Controls;
    using IxlaVo.ProgramName1.Objects.DataStructures;
    
        

    public class ExtendedintellisenseSingleTabForm : Form
    {
        public delegate void ItemSelectedAndConfirmedHandler(string SelectedItem, string SelectedItemValue);
        
        
       
       
      public event ExtendedintellisenseSingleTabForm.ItemSelectedAndConfirmedHandler ItemSelectedAndConfirmed;

        protected void raise_ItemSelectedAndConfirmed(string value0, string value1)
        {
            ExtendedintellisenseSingleTabForm.ItemSelectedAndConfirmedHandler eventArguments;
            eventArguments = this.ItemSelectedAndConfirmed;
            if (eventArguments != null)
            {
                eventArguments(value0, value1);
            }
        }
        
       
        
                private void ExtendedintellisenseSingleTabForm_MouseHover(object sender, EventArgs e)
        {
           
            
        }

        private void ExtendedintellisenseSingleTabForm_Resize(object sender, EventArgs e)
        {
        }
        
        private void ExtendedintellisenseSingleTabForm_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Keys not listed below are ignored here.
        /// </summary>
        private void ExtendedintellisenseSingleTabForm_KeyUp(object sender, KeyEventArgs e)
        {
            Keys key;
            key = e.KeyCode;
            
            switch (key)
            {
                case Keys.Tab:
                    {
                        this.ExtendedintellisenseSingleTabControl1.GotoNextTab();
                        break;
                    }
                case Keys.Enter:
                    {
                        // Reads the selection through the control's getters, which need a selected
                        // row in list mode; in tree mode with no node selected, both values come
                        // back null, while the double-click path passes empty strings.
                        this.raise_ItemSelectedAndConfirmed(this.ExtendedintellisenseSingleTabControl1.GetSelectedDisplayValue(), this.ExtendedintellisenseSingleTabControl1.GetSelectedValue());
                        this.Close();
                        break;
                    }
                case Keys.Escape:
                    {
                        this.Close();
                        break;
                    }
                // All four arrow keys call FocusTreeView, which in list mode focuses the list box
                // instead of the tree.
                case Keys.Left:
                    {
                                            
                        this.ExtendedintellisenseSingleTabControl1.FocusTreeView();
                        break;
                    }
                case Keys.Up:
                    {
                        this.ExtendedintellisenseSingleTabControl1.FocusTreeView();
                        break;
                    }
                case Keys.Right:
                    {
                        this.ExtendedintellisenseSingleTabControl1.FocusTreeView();
                        break;
                    }
               case Keys.Down:
                    {
                        this.ExtendedintellisenseSingleTabControl1.FocusTreeView();
                        break;
                    }
            }
        }

        /// <summary>
        /// On first display the view gets focus, and an initial selection if it has none.
        /// </summary>
        private void ExtendedintellisenseSingleTabForm_Shown(object sender, EventArgs e)
        {
            this.ExtendedintellisenseSingleTabControl1.FocusTreeView();
        }

        /// <summary>
        /// Wired to Deactivate, so the popup closes as soon as another window becomes active.
        /// </summary>
        private void ExtendedintellisenseSingleTabForm_Leave(object sender, EventArgs e)
        {
            this.Close();
        }
        
        #region Methods


        public ExtendedintellisenseSingleTabForm(List<intellisenseTextItemList> TextLists, List<string> TabPageTitles, bool SingleList)
        {
            this.InitializeComponent();
            this.SuspendLayout();
            // The control is created here rather than in InitializeComponent, then sized to the
            // form's 342 by 352 client area and added before Set fills it.
            this.ExtendedintellisenseSingleTabControl1 = new ExtendedintellisenseSingleTabControl();
            this.ExtendedintellisenseSingleTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ExtendedintellisenseSingleTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ExtendedintellisenseSingleTabControl1.Name = "ExtendedintellisenseSingleTabControl";
            this.ExtendedintellisenseSingleTabControl1.Size = new System.Drawing.Size(342, 352);
            // Double-clicks inside the control come through EnterKeyPressed, so they confirm and
            // close the form the same way the Enter key does.
            this.ExtendedintellisenseSingleTabControl1.ValueConfirmed += new ExtendedintellisenseSingleTabControl.ValueConfirmedPressedHandler(this.EnterKeyPressed);
            this.Controls.Add(this.ExtendedintellisenseSingleTabControl1);
            this.ResumeLayout(false);
            this.ExtendedintellisenseSingleTabControl1.Set(TextLists, TabPageTitles, SingleList);
        }
        
        
        /// <summary>
        /// Passes the search to the control, which may switch tabs to find the value.
        /// </summary>
        public void SelectItemWithValue(string Value)
        {
            this.ExtendedintellisenseSingleTabControl1.SelectItemWithValue(Value);
            
        }
        
        /// <summary>
        /// Handler for the control's ValueConfirmed: passes text and value on unchanged through
        /// ItemSelectedAndConfirmed, then closes the form.
        /// </summary>
        public void EnterKeyPressed(string SelectedItem, string SelectedItemValue)
        {
            this.raise_ItemSelectedAndConfirmed(SelectedItem, SelectedItemValue);
            this.Close();
        }
        #endregion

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
        
        private ExtendedintellisenseSingleTabControl ExtendedintellisenseSingleTabControl1;
        
        /// <summary>
        /// Borderless, with no control box, icon or taskbar entry, and centred on its parent;
        /// KeyPreview sends key events to the form's KeyUp handler before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 352);
            base.ControlBox = false;
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            base.KeyPreview = true;
            this.Name = "ExtendedintellisenseSingleTabForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ExtendedintellisenseSingleTabForm";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ExtendedintellisenseSingleTabForm_Paint);
            base.Shown += new System.EventHandler(this.ExtendedintellisenseSingleTabForm_Shown);
            this.Deactivate += new System.EventHandler(this.ExtendedintellisenseSingleTabForm_Leave);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ExtendedintellisenseSingleTabForm_KeyUp);
            this.Resize += new System.EventHandler(this.ExtendedintellisenseSingleTabForm_Resize);
            this.MouseHover += new System.EventHandler(this.ExtendedintellisenseSingleTabForm_MouseHover);
            this.ResumeLayout(false);
        }
        #endregion


    }
}
