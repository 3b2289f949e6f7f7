namespace Q1
{
    partial class FormMain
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
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.mnuProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRead = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFunction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuKey = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChannelEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChinese = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.lblPort = new System.Windows.Forms.ToolStripLabel();
            this.cmbPort = new System.Windows.Forms.ToolStripComboBox();
            this.statusMain = new System.Windows.Forms.StatusStrip();
            this.prgProgram = new System.Windows.Forms.ToolStripProgressBar();
            this.menuMain.SuspendLayout();
            this.statusMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuProgram,
            this.mnuEdit,
            this.mnuSetting,
            this.lblPort,
            this.cmbPort});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(784, 24);
            this.menuMain.TabIndex = 0;
            // 
            // mnuProgram
            // 
            this.mnuProgram.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRead,
            this.mnuWrite});
            this.mnuProgram.Name = "mnuProgram";
            this.mnuProgram.Text = "&Program";
            // 
            // mnuRead
            // 
            this.mnuRead.Name = "mnuRead";
            this.mnuRead.Text = "&Read from Radio";
            this.mnuRead.Click += new System.EventHandler(this.mnuRead_Click);
            // 
            // mnuWrite
            // 
            this.mnuWrite.Name = "mnuWrite";
            this.mnuWrite.Text = "&Write to Radio";
            this.mnuWrite.Click += new System.EventHandler(this.mnuWrite_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFunction,
            this.mnuKey,
            this.mnuChannelEdit});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Text = "&Edit";
            // 
            // mnuFunction
            // 
            this.mnuFunction.Name = "mnuFunction";
            this.mnuFunction.Text = "&Function Setup";
            this.mnuFunction.Click += new System.EventHandler(this.mnuFunction_Click);
            // 
            // mnuKey
            // 
            this.mnuKey.Name = "mnuKey";
            this.mnuKey.Text = "&Key Setting";
            this.mnuKey.Click += new System.EventHandler(this.mnuKey_Click);
            // 
            // mnuChannelEdit
            // 
            this.mnuChannelEdit.Name = "mnuChannelEdit";
            this.mnuChannelEdit.Text = "&Channel Edit";
            this.mnuChannelEdit.Click += new System.EventHandler(this.mnuChannelEdit_Click);
            // 
            // mnuSetting
            // 
            this.mnuSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLanguage,
            this.mnuPassword});
            this.mnuSetting.Name = "mnuSetting";
            this.mnuSetting.Text = "&Setting";
            // 
            // mnuLanguage
            // 
            this.mnuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEnglish,
            this.mnuChinese});
            this.mnuLanguage.Name = "mnuLanguage";
            this.mnuLanguage.Text = "&Language";
            // 
            // mnuEnglish
            // 
            this.mnuEnglish.Name = "mnuEnglish";
            this.mnuEnglish.Text = "English";
            this.mnuEnglish.Click += new System.EventHandler(this.mnuEnglish_Click);
            // 
            // mnuChinese
            // 
            this.mnuChinese.Name = "mnuChinese";
            this.mnuChinese.Text = "中文";
            this.mnuChinese.Click += new System.EventHandler(this.mnuChinese_Click);
            // 
            // mnuPassword
            // 
            this.mnuPassword.Name = "mnuPassword";
            this.mnuPassword.Text = "&Password...";
            this.mnuPassword.Click += new System.EventHandler(this.mnuPassword_Click);
            // 
            // lblPort
            // 
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "Port";
            // 
            // cmbPort
            // 
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(160, 23);
            this.cmbPort.TextChanged += new System.EventHandler(this.cmbPort_TextChanged);
            // 
            // statusMain
            // 
            this.statusMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prgProgram});
            this.statusMain.Location = new System.Drawing.Point(0, 539);
            this.statusMain.Name = "statusMain";
            this.statusMain.Size = new System.Drawing.Size(784, 22);
            this.statusMain.TabIndex = 1;
            // 
            // prgProgram
            // 
            this.prgProgram.Name = "prgProgram";
            this.prgProgram.Size = new System.Drawing.Size(200, 16);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.statusMain);
            this.Controls.Add(this.menuMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuMain;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Programming Software";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.statusMain.ResumeLayout(false);
            this.statusMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuProgram;
        private System.Windows.Forms.ToolStripMenuItem mnuRead;
        private System.Windows.Forms.ToolStripMenuItem mnuWrite;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuFunction;
        private System.Windows.Forms.ToolStripMenuItem mnuKey;
        private System.Windows.Forms.ToolStripMenuItem mnuChannelEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuSetting;
        private System.Windows.Forms.ToolStripMenuItem mnuLanguage;
        private System.Windows.Forms.ToolStripMenuItem mnuEnglish;
        private System.Windows.Forms.ToolStripMenuItem mnuChinese;
        private System.Windows.Forms.ToolStripMenuItem mnuPassword;
        private System.Windows.Forms.ToolStripLabel lblPort;
        private System.Windows.Forms.ToolStripComboBox cmbPort;
        private System.Windows.Forms.StatusStrip statusMain;
        private System.Windows.Forms.ToolStripProgressBar prgProgram;
    }
}
