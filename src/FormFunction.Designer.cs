namespace Q1
{
    partial class FormFunction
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFunction));
            this.lblTOT = new System.Windows.Forms.Label();
            this.lblTOTWarning = new System.Windows.Forms.Label();
            this.lblSQ = new System.Windows.Forms.Label();
            this.lblVoice = new System.Windows.Forms.Label();
            this.chkSave = new System.Windows.Forms.CheckBox();
            this.chkScramble = new System.Windows.Forms.CheckBox();
            this.cmbTOT = new System.Windows.Forms.ComboBox();
            this.cmbTOTWarning = new System.Windows.Forms.ComboBox();
            this.cmbSQ = new System.Windows.Forms.ComboBox();
            this.cmbVoice = new System.Windows.Forms.ComboBox();
            this.gbxVox = new System.Windows.Forms.GroupBox();
            this.lblVoxLevel = new System.Windows.Forms.Label();
            this.cmbVoxLevel = new System.Windows.Forms.ComboBox();
            this.chkVox = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.cmbVoxDelay = new System.Windows.Forms.ComboBox();
            this.lblVoxDelay = new System.Windows.Forms.Label();
            this.gbxVox.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTOT
            // 
            this.lblTOT.AutoSize = true;
            this.lblTOT.Location = new System.Drawing.Point(8, 35);
            this.lblTOT.Name = "lblTOT";
            this.lblTOT.Size = new System.Drawing.Size(161, 13);
            this.lblTOT.TabIndex = 0;
            this.lblTOT.Text = "Time Out Timer(TOT)[s]";
            // 
            // lblTOTWarning
            // 
            this.lblTOTWarning.AutoSize = true;
            this.lblTOTWarning.Location = new System.Drawing.Point(29, 73);
            this.lblTOTWarning.Name = "lblTOTWarning";
            this.lblTOTWarning.Size = new System.Drawing.Size(140, 13);
            this.lblTOTWarning.TabIndex = 2;
            this.lblTOTWarning.Text = "TOT Warning Time[s]";
            // 
            // lblSQ
            // 
            this.lblSQ.AutoSize = true;
            this.lblSQ.Location = new System.Drawing.Point(71, 110);
            this.lblSQ.Name = "lblSQ";
            this.lblSQ.Size = new System.Drawing.Size(98, 13);
            this.lblSQ.TabIndex = 4;
            this.lblSQ.Text = "Squelch Level";
            // 
            // lblVoice
            // 
            this.lblVoice.AutoSize = true;
            this.lblVoice.Location = new System.Drawing.Point(78, 150);
            this.lblVoice.Name = "lblVoice";
            this.lblVoice.Size = new System.Drawing.Size(91, 13);
            this.lblVoice.TabIndex = 6;
            this.lblVoice.Text = "Voice Prompt";
            // 
            // chkSave
            // 
            this.chkSave.AutoSize = true;
            this.chkSave.Location = new System.Drawing.Point(8, 205);
            this.chkSave.Name = "chkSave";
            this.chkSave.Size = new System.Drawing.Size(110, 17);
            this.chkSave.TabIndex = 8;
            this.chkSave.Text = "Battery Save";
            this.chkSave.UseVisualStyleBackColor = true;
            this.chkSave.CheckedChanged += new System.EventHandler(this.chkSave_CheckedChanged);
            // 
            // chkScramble
            // 
            this.chkScramble.AutoSize = true;
            this.chkScramble.Location = new System.Drawing.Point(169, 205);
            this.chkScramble.Name = "chkScramble";
            this.chkScramble.Size = new System.Drawing.Size(131, 17);
            this.chkScramble.TabIndex = 9;
            this.chkScramble.Text = "Scramble Enable";
            this.chkScramble.UseVisualStyleBackColor = true;
            this.chkScramble.CheckedChanged += new System.EventHandler(this.chkScramble_CheckedChanged);
            // 
            // cmbTOT
            // 
            this.cmbTOT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTOT.FormattingEnabled = true;
            this.cmbTOT.Location = new System.Drawing.Point(179, 31);
            this.cmbTOT.Name = "cmbTOT";
            this.cmbTOT.Size = new System.Drawing.Size(121, 21);
            this.cmbTOT.TabIndex = 1;
            this.cmbTOT.SelectedIndexChanged += new System.EventHandler(this.cmbTOT_SelectedIndexChanged);
            // 
            // cmbTOTWarning
            // 
            this.cmbTOTWarning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTOTWarning.FormattingEnabled = true;
            this.cmbTOTWarning.Location = new System.Drawing.Point(179, 69);
            this.cmbTOTWarning.Name = "cmbTOTWarning";
            this.cmbTOTWarning.Size = new System.Drawing.Size(121, 21);
            this.cmbTOTWarning.TabIndex = 3;
            this.cmbTOTWarning.SelectedIndexChanged += new System.EventHandler(this.cmbTOTWarning_SelectedIndexChanged);
            // 
            // cmbSQ
            // 
            this.cmbSQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSQ.FormattingEnabled = true;
            this.cmbSQ.Location = new System.Drawing.Point(179, 106);
            this.cmbSQ.Name = "cmbSQ";
            this.cmbSQ.Size = new System.Drawing.Size(121, 21);
            this.cmbSQ.TabIndex = 5;
            this.cmbSQ.SelectedIndexChanged += new System.EventHandler(this.cmbSQ_SelectedIndexChanged);
            // 
            // cmbVoice
            // 
            this.cmbVoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVoice.FormattingEnabled = true;
            this.cmbVoice.Location = new System.Drawing.Point(179, 146);
            this.cmbVoice.Name = "cmbVoice";
            this.cmbVoice.Size = new System.Drawing.Size(121, 21);
            this.cmbVoice.TabIndex = 7;
            this.cmbVoice.SelectedIndexChanged += new System.EventHandler(this.cmbVoice_SelectedIndexChanged);
            // 
            // gbxVox
            // 
            this.gbxVox.Controls.Add(this.cmbVoxDelay);
            this.gbxVox.Controls.Add(this.lblVoxDelay);
            this.gbxVox.Controls.Add(this.lblVoxLevel);
            this.gbxVox.Controls.Add(this.cmbVoxLevel);
            this.gbxVox.Controls.Add(this.chkVox);
            this.gbxVox.Location = new System.Drawing.Point(312, 27);
            this.gbxVox.Name = "gbxVox";
            this.gbxVox.Size = new System.Drawing.Size(211, 140);
            this.gbxVox.TabIndex = 10;
            this.gbxVox.TabStop = false;
            this.gbxVox.Text = "VOX Setting";
            // 
            // lblVoxLevel
            // 
            this.lblVoxLevel.AutoSize = true;
            this.lblVoxLevel.Location = new System.Drawing.Point(6, 66);
            this.lblVoxLevel.Name = "lblVoxLevel";
            this.lblVoxLevel.Size = new System.Drawing.Size(70, 13);
            this.lblVoxLevel.TabIndex = 1;
            this.lblVoxLevel.Text = "VOX Level";
            // 
            // cmbVoxLevel
            // 
            this.cmbVoxLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVoxLevel.FormattingEnabled = true;
            this.cmbVoxLevel.Location = new System.Drawing.Point(85, 62);
            this.cmbVoxLevel.Name = "cmbVoxLevel";
            this.cmbVoxLevel.Size = new System.Drawing.Size(121, 21);
            this.cmbVoxLevel.TabIndex = 2;
            this.cmbVoxLevel.SelectedIndexChanged += new System.EventHandler(this.cmbVoxLevel_SelectedIndexChanged);
            // 
            // chkVox
            // 
            this.chkVox.AutoSize = true;
            this.chkVox.Location = new System.Drawing.Point(6, 30);
            this.chkVox.Name = "chkVox";
            this.chkVox.Size = new System.Drawing.Size(110, 17);
            this.chkVox.TabIndex = 0;
            this.chkVox.Text = "VOX Function";
            this.chkVox.UseVisualStyleBackColor = true;
            this.chkVox.CheckedChanged += new System.EventHandler(this.chkVox_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(312, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Enabled = false;
            this.btnHelp.Location = new System.Drawing.Point(439, 204);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 12;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Visible = false;
            // 
            // cmbVoxDelay
            // 
            this.cmbVoxDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVoxDelay.FormattingEnabled = true;
            this.cmbVoxDelay.Location = new System.Drawing.Point(84, 102);
            this.cmbVoxDelay.Name = "cmbVoxDelay";
            this.cmbVoxDelay.Size = new System.Drawing.Size(121, 21);
            this.cmbVoxDelay.TabIndex = 6;
            this.cmbVoxDelay.SelectedIndexChanged += new System.EventHandler(this.cmbVoxDelay_SelectedIndexChanged);
            // 
            // lblVoxDelay
            // 
            this.lblVoxDelay.AutoSize = true;
            this.lblVoxDelay.Location = new System.Drawing.Point(5, 106);
            this.lblVoxDelay.Name = "lblVoxDelay";
            this.lblVoxDelay.Size = new System.Drawing.Size(70, 13);
            this.lblVoxDelay.TabIndex = 5;
            this.lblVoxDelay.Text = "VOX Delay";
            // 
            // FormFunction
            // 
            this.AcceptButton = this.btnHelp;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(526, 303);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbxVox);
            this.Controls.Add(this.cmbVoice);
            this.Controls.Add(this.cmbSQ);
            this.Controls.Add(this.cmbTOTWarning);
            this.Controls.Add(this.cmbTOT);
            this.Controls.Add(this.chkScramble);
            this.Controls.Add(this.chkSave);
            this.Controls.Add(this.lblVoice);
            this.Controls.Add(this.lblSQ);
            this.Controls.Add(this.lblTOTWarning);
            this.Controls.Add(this.lblTOT);
            this.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormFunction";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Function Setup";
            this.Load += new System.EventHandler(this.FormFunction_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFunction_FormClosed);
            this.gbxVox.ResumeLayout(false);
            this.gbxVox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTOT;
        private System.Windows.Forms.Label lblTOTWarning;
        private System.Windows.Forms.Label lblSQ;
        private System.Windows.Forms.Label lblVoice;
        private System.Windows.Forms.CheckBox chkSave;
        private System.Windows.Forms.CheckBox chkScramble;
        private System.Windows.Forms.ComboBox cmbTOT;
        private System.Windows.Forms.ComboBox cmbTOTWarning;
        private System.Windows.Forms.ComboBox cmbSQ;
        private System.Windows.Forms.ComboBox cmbVoice;
        private System.Windows.Forms.GroupBox gbxVox;
        private System.Windows.Forms.Label lblVoxLevel;
        private System.Windows.Forms.ComboBox cmbVoxLevel;
        private System.Windows.Forms.CheckBox chkVox;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.ComboBox cmbVoxDelay;
        private System.Windows.Forms.Label lblVoxDelay;
    }
}
