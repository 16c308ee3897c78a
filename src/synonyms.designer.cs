namespace SuperSpellCheckerLibrary
{
    partial class Synonyms
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblWord = new System.Windows.Forms.Label();
            this.lstSynonyms = new System.Windows.Forms.ListBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lblAuxNoResults = new System.Windows.Forms.Label();
            this.lblAuxNoResultsTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Synonyms of:";
            // 
            // lblWord
            // 
            this.lblWord.Location = new System.Drawing.Point(108, 12);
            this.lblWord.Name = "lblWord";
            this.lblWord.Size = new System.Drawing.Size(200, 20);
            this.lblWord.TabIndex = 1;
            // 
            // lstSynonyms
            // 
            this.lstSynonyms.FormattingEnabled = true;
            this.lstSynonyms.Location = new System.Drawing.Point(12, 38);
            this.lstSynonyms.Name = "lstSynonyms";
            this.lstSynonyms.Size = new System.Drawing.Size(296, 212);
            this.lstSynonyms.TabIndex = 2;
            this.lstSynonyms.SelectedIndexChanged += new System.EventHandler(this.lstSynonyms_SelectedIndexChanged);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Enabled = false;
            this.btOK.Location = new System.Drawing.Point(152, 262);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(233, 262);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 25);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // lblAuxNoResults
            // 
            this.lblAuxNoResults.Name = "lblAuxNoResults";
            this.lblAuxNoResults.Text = "No synonyms were found for \"$\".";
            this.lblAuxNoResults.Visible = false;
            // 
            // lblAuxNoResultsTitle
            // 
            this.lblAuxNoResultsTitle.Name = "lblAuxNoResultsTitle";
            this.lblAuxNoResultsTitle.Text = "Thesaurus";
            this.lblAuxNoResultsTitle.Visible = false;
            // 
            // $this
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(320, 299);
            this.Controls.Add(this.lblAuxNoResultsTitle);
            this.Controls.Add(this.lblAuxNoResults);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lstSynonyms);
            this.Controls.Add(this.lblWord);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Synonyms";
            this.Text = "Thesaurus";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblWord;
        private System.Windows.Forms.ListBox lstSynonyms;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lblAuxNoResults;
        private System.Windows.Forms.Label lblAuxNoResultsTitle;
    }
}
