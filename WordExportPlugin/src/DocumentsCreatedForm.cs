/*
 * Lists the documents that were created, with Close serving as both accept and cancel button. With
 * at least one document, the list box is filled through FillDocumentsListBox and the first entry
 * is preselected. A null or empty list disables both Open buttons, leaves the list box empty and
 * ExportDirectory null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
namespace WordExportPlugin
{
    public partial class DocumentsCreatedForm : Form
    {
        /// <summary>
        /// The constructor takes only the paths to list; ExportDir is stored later, and only when
        /// at least one path is given.
        /// </summary>
        public DocumentsCreatedForm(string ExportDir, List<string> Documents)
        {
            InitializeComponent();
            // The null test has to come first, because reading Count on a null list would throw
            // NullReferenceException.
            if (Documents == null)
            {
                this.OpenFilebutton.Enabled = false;
                this.OpenFolderbutton.Enabled = false;
                return;
            }
            // Returning here also skips setting SelectedIndex, which would throw on an empty list
            // box.
            if (Documents.Count <= 0)
            {
                this.OpenFilebutton.Enabled = false;
                this.OpenFolderbutton.Enabled = false;
                return;
            }
            this.ExportDirectory = ExportDir;
            this.FillDocumentsListBox(Documents);
            // With the first path already selected, Open File works without a click. For example,
            // with three paths the first one is opened.
            this.DocumentslistBox.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.OpenFolderbutton = new System.Windows.Forms.Button();
            this.Closebutton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.DocumentslistBox = new System.Windows.Forms.ListBox();
            this.OpenFilebutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // OpenFolderbutton
            // 
            this.OpenFolderbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OpenFolderbutton.Location = new System.Drawing.Point(126, 174);
            this.OpenFolderbutton.Name = "OpenFolderbutton";
            this.OpenFolderbutton.Size = new System.Drawing.Size(75, 23);
            this.OpenFolderbutton.TabIndex = 0;
            this.OpenFolderbutton.Text = "Open Folder";
            this.OpenFolderbutton.UseVisualStyleBackColor = true;
            this.OpenFolderbutton.Click += new System.EventHandler(this.OpenFolderbutton_Click);
            // 
            // Closebutton
            // 
            this.Closebutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Closebutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Closebutton.Location = new System.Drawing.Point(207, 174);
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Size = new System.Drawing.Size(75, 23);
            this.Closebutton.TabIndex = 1;
            this.Closebutton.Text = "Close";
            this.Closebutton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(259, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "The following documents where successfully created:";
            // 
            // DocumentslistBox
            // 
            this.DocumentslistBox.FormattingEnabled = true;
            this.DocumentslistBox.HorizontalScrollbar = true;
            this.DocumentslistBox.Location = new System.Drawing.Point(16, 42);
            this.DocumentslistBox.Name = "DocumentslistBox";
            this.DocumentslistBox.Size = new System.Drawing.Size(266, 121);
            this.DocumentslistBox.TabIndex = 3;
            // 
            // OpenFilebutton
            // 
            this.OpenFilebutton.Location = new System.Drawing.Point(45, 174);
            this.OpenFilebutton.Name = "OpenFilebutton";
            this.OpenFilebutton.Size = new System.Drawing.Size(75, 23);
            this.OpenFilebutton.TabIndex = 4;
            this.OpenFilebutton.Text = "Open File";
            this.OpenFilebutton.UseVisualStyleBackColor = true;
            this.OpenFilebutton.Click += new System.EventHandler(this.OpenFilebutton_Click);
            // 
            // DocumentsCreatedForm
            // 
            this.AcceptButton = this.Closebutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Closebutton;
            this.ClientSize = new System.Drawing.Size(294, 209);
            this.ControlBox = false;
            this.Controls.Add(this.OpenFilebutton);
            this.Controls.Add(this.DocumentslistBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Closebutton);
            this.Controls.Add(this.OpenFolderbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DocumentsCreatedForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Documents Created";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Lists the documents by their full paths.
        /// </summary>
        private void FillDocumentsListBox(List<string> Documents)
        {
            this.DocumentslistBox.Items.Clear();
            // AddRange adds the items in list order, so list box index 0 holds Documents[0].
            this.DocumentslistBox.Items.AddRange(Documents.ToArray());
        }

        private void OpenFolderbutton_Click(object sender, EventArgs e)
        {
            // The button can only be clicked when documents were passed in, and in that case
            // ExportDirectory has been set.
            IxlaVo.ProgramName1.Objects.WindowsInteraction.OpenWithSystem(this.ExportDirectory);
        }

        private void OpenFilebutton_Click(object sender, EventArgs e)
        {
            // Skips the call when nothing is selected. The item is cast with "as", so an item that
            // is not a string would be passed on as null.
            if (this.DocumentslistBox.SelectedItem != null)
                IxlaVo.ProgramName1.Objects.WindowsInteraction.OpenWithSystem(this.DocumentslistBox.SelectedItem as string);
        }

        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the designer container before the base form cleans
            // up.
            if (disposing) { if (components != null) { components.Dispose(); } }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Assigned only when at least one document was passed in.
        /// </summary>
        private string ExportDirectory;
        
        private Button OpenFolderbutton;
        private Button Closebutton;
        private Label label1;
        private ListBox DocumentslistBox;
        private Button OpenFilebutton;
        private System.ComponentModel.Container components = null;
    }
}
