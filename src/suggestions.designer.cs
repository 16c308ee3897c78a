namespace SuperSpellCheckerLibrary
{
    partial class Suggestions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Suggestions));
            this.rtbTextChecked = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblReplaceWith = new System.Windows.Forms.Label();
            this.lstSuggestions = new System.Windows.Forms.ListBox();
            this.btIgnore = new System.Windows.Forms.Button();
            this.btIgnoreAll = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.btReplace = new System.Windows.Forms.Button();
            this.btReplaceAll = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lblAuxReplaceWith = new System.Windows.Forms.Label();
            this.lblAuxMsgTextIsOk = new System.Windows.Forms.Label();
            this.txtGoodWord = new System.Windows.Forms.TextBox();
            this.lblProgress = new System.Windows.Forms.Label();
            this.lblSpellCheckDialog = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rtbTextChecked
            // 
            resources.ApplyResources(this.rtbTextChecked, "rtbTextChecked");
            this.rtbTextChecked.Name = "rtbTextChecked";
            this.rtbTextChecked.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblReplaceWith
            // 
            resources.ApplyResources(this.lblReplaceWith, "lblReplaceWith");
            this.lblReplaceWith.Name = "lblReplaceWith";
            // 
            // lstSuggestions
            // 
            this.lstSuggestions.FormattingEnabled = true;
            resources.ApplyResources(this.lstSuggestions, "lstSuggestions");
            this.lstSuggestions.Name = "lstSuggestions";
            this.lstSuggestions.SelectedIndexChanged += new System.EventHandler(this.lstSuggestions_SelectedIndexChanged);
            // 
            // btIgnore
            // 
            this.btIgnore.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btIgnore, "btIgnore");
            this.btIgnore.Name = "btIgnore";
            this.btIgnore.UseVisualStyleBackColor = true;
            this.btIgnore.Click += new System.EventHandler(this.btIgnore_Click);
            // 
            // btIgnoreAll
            // 
            this.btIgnoreAll.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btIgnoreAll, "btIgnoreAll");
            this.btIgnoreAll.Name = "btIgnoreAll";
            this.btIgnoreAll.UseVisualStyleBackColor = true;
            this.btIgnoreAll.Click += new System.EventHandler(this.btIgnoreAll_Click);
            // 
            // btAdd
            // 
            this.btAdd.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btAdd, "btAdd");
            this.btAdd.Name = "btAdd";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btReplace
            // 
            this.btReplace.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btReplace, "btReplace");
            this.btReplace.Name = "btReplace";
            this.btReplace.UseVisualStyleBackColor = true;
            this.btReplace.Click += new System.EventHandler(this.btReplace_Click);
            // 
            // btReplaceAll
            // 
            this.btReplaceAll.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btReplaceAll, "btReplaceAll");
            this.btReplaceAll.Name = "btReplaceAll";
            this.btReplaceAll.UseVisualStyleBackColor = true;
            this.btReplaceAll.Click += new System.EventHandler(this.btReplaceAll_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lblAuxReplaceWith
            // 
            resources.ApplyResources(this.lblAuxReplaceWith, "lblAuxReplaceWith");
            this.lblAuxReplaceWith.Name = "lblAuxReplaceWith";
            // 
            // lblAuxMsgTextIsOk
            // 
            resources.ApplyResources(this.lblAuxMsgTextIsOk, "lblAuxMsgTextIsOk");
            this.lblAuxMsgTextIsOk.Name = "lblAuxMsgTextIsOk";
            // 
            // txtGoodWord
            // 
            resources.ApplyResources(this.txtGoodWord, "txtGoodWord");
            this.txtGoodWord.Name = "txtGoodWord";
            this.txtGoodWord.TextChanged += new System.EventHandler(this.txtGoodWord_TextChanged);
            // 
            // lblProgress
            // 
            resources.ApplyResources(this.lblProgress, "lblProgress");
            this.lblProgress.Name = "lblProgress";
            // 
            // lblSpellCheckDialog
            // 
            resources.ApplyResources(this.lblSpellCheckDialog, "lblSpellCheckDialog");
            this.lblSpellCheckDialog.Name = "lblSpellCheckDialog";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSpellCheckDialog);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.txtGoodWord);
            this.Controls.Add(this.lblAuxMsgTextIsOk);
            this.Controls.Add(this.lblAuxReplaceWith);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btReplaceAll);
            this.Controls.Add(this.btReplace);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btIgnoreAll);
            this.Controls.Add(this.btIgnore);
            this.Controls.Add(this.lstSuggestions);
            this.Controls.Add(this.lblReplaceWith);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rtbTextChecked);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Suggestions";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox rtbTextChecked;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblReplaceWith;
        private System.Windows.Forms.ListBox lstSuggestions;
        private System.Windows.Forms.Button btIgnore;
        private System.Windows.Forms.Button btIgnoreAll;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btReplace;
        private System.Windows.Forms.Button btReplaceAll;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lblAuxReplaceWith;
        private System.Windows.Forms.Label lblAuxMsgTextIsOk;
        private System.Windows.Forms.TextBox txtGoodWord;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Label lblSpellCheckDialog;

    }
}
