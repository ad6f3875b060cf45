namespace Config
{
    partial class frmTest
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTest));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.nudBgmVolum = new System.Windows.Forms.NumericUpDown();
            this.nudSeVolum = new System.Windows.Forms.NumericUpDown();
            this.cbResolution = new System.Windows.Forms.ComboBox();
            this.lblResolution = new System.Windows.Forms.Label();
            this.lblBgmVolume = new System.Windows.Forms.Label();
            this.lblSeVolume = new System.Windows.Forms.Label();
            this.gbKey = new System.Windows.Forms.GroupBox();
            this.cbKeyPause = new System.Windows.Forms.ComboBox();
            this.cbKeyCancel = new System.Windows.Forms.ComboBox();
            this.cbKeyShot = new System.Windows.Forms.ComboBox();
            this.lblKeyPause = new System.Windows.Forms.Label();
            this.lblKeyCancel = new System.Windows.Forms.Label();
            this.lblKeyShot = new System.Windows.Forms.Label();
            this.lblScreenMode = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.cbScreenMode = new System.Windows.Forms.ComboBox();
            this.lblCurrentVersion = new System.Windows.Forms.Label();
            this.lblLatestVersion = new System.Windows.Forms.Label();
            this.btnRevertoDefault = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnCancelAndExit = new System.Windows.Forms.Button();
            this.btnSaveAndExit = new System.Windows.Forms.Button();
            this.lblPadShot = new System.Windows.Forms.Label();
            this.lblPadCancel = new System.Windows.Forms.Label();
            this.lblPadPause = new System.Windows.Forms.Label();
            this.cbPadShot = new System.Windows.Forms.ComboBox();
            this.lblPadNum = new System.Windows.Forms.Label();
            this.cbPadCancel = new System.Windows.Forms.ComboBox();
            this.cbPadPause = new System.Windows.Forms.ComboBox();
            this.cbPadNum = new System.Windows.Forms.ComboBox();
            this.gbPad = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudBgmVolum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeVolum)).BeginInit();
            this.gbKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbPad.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(278, 50);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(140, 10);
            this.progressBar1.TabIndex = 4;
            this.progressBar1.Visible = false;
            // 
            // nudBgmVolum
            // 
            this.nudBgmVolum.Location = new System.Drawing.Point(339, 111);
            this.nudBgmVolum.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudBgmVolum.Name = "nudBgmVolum";
            this.nudBgmVolum.Size = new System.Drawing.Size(110, 19);
            this.nudBgmVolum.TabIndex = 7;
            // 
            // nudSeVolum
            // 
            this.nudSeVolum.Location = new System.Drawing.Point(339, 149);
            this.nudSeVolum.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudSeVolum.Name = "nudSeVolum";
            this.nudSeVolum.Size = new System.Drawing.Size(110, 19);
            this.nudSeVolum.TabIndex = 7;
            // 
            // cbResolution
            // 
            this.cbResolution.DisplayMember = "Key";
            this.cbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResolution.FormattingEnabled = true;
            this.cbResolution.Location = new System.Drawing.Point(114, 149);
            this.cbResolution.Name = "cbResolution";
            this.cbResolution.Size = new System.Drawing.Size(100, 20);
            this.cbResolution.TabIndex = 11;
            this.cbResolution.ValueMember = "Value";
            // 
            // lblResolution
            // 
            this.lblResolution.AutoSize = true;
            this.lblResolution.Location = new System.Drawing.Point(20, 152);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Size = new System.Drawing.Size(64, 12);
            this.lblResolution.TabIndex = 12;
            this.lblResolution.Text = "[Resolition]";
            // 
            // lblBgmVolume
            // 
            this.lblBgmVolume.AutoSize = true;
            this.lblBgmVolume.Location = new System.Drawing.Point(245, 115);
            this.lblBgmVolume.Name = "lblBgmVolume";
            this.lblBgmVolume.Size = new System.Drawing.Size(74, 12);
            this.lblBgmVolume.TabIndex = 12;
            this.lblBgmVolume.Text = "[BgmVolume]";
            // 
            // lblSeVolume
            // 
            this.lblSeVolume.AutoSize = true;
            this.lblSeVolume.Location = new System.Drawing.Point(245, 152);
            this.lblSeVolume.Name = "lblSeVolume";
            this.lblSeVolume.Size = new System.Drawing.Size(64, 12);
            this.lblSeVolume.TabIndex = 12;
            this.lblSeVolume.Text = "[SeVolume]";
            // 
            // gbKey
            // 
            this.gbKey.Controls.Add(this.cbKeyPause);
            this.gbKey.Controls.Add(this.cbKeyCancel);
            this.gbKey.Controls.Add(this.cbKeyShot);
            this.gbKey.Controls.Add(this.lblKeyPause);
            this.gbKey.Controls.Add(this.lblKeyCancel);
            this.gbKey.Controls.Add(this.lblKeyShot);
            this.gbKey.Location = new System.Drawing.Point(14, 195);
            this.gbKey.Name = "gbKey";
            this.gbKey.Size = new System.Drawing.Size(220, 112);
            this.gbKey.TabIndex = 14;
            this.gbKey.TabStop = false;
            this.gbKey.Text = "[key]";
            // 
            // cbKeyPause
            // 
            this.cbKeyPause.DisplayMember = "Key";
            this.cbKeyPause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyPause.DropDownWidth = 100;
            this.cbKeyPause.FormattingEnabled = true;
            this.cbKeyPause.Location = new System.Drawing.Point(100, 78);
            this.cbKeyPause.Name = "cbKeyPause";
            this.cbKeyPause.Size = new System.Drawing.Size(100, 20);
            this.cbKeyPause.TabIndex = 15;
            this.cbKeyPause.ValueMember = "Value";
            // 
            // cbKeyCancel
            // 
            this.cbKeyCancel.DisplayMember = "Key";
            this.cbKeyCancel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyCancel.DropDownWidth = 100;
            this.cbKeyCancel.FormattingEnabled = true;
            this.cbKeyCancel.Location = new System.Drawing.Point(100, 52);
            this.cbKeyCancel.Name = "cbKeyCancel";
            this.cbKeyCancel.Size = new System.Drawing.Size(100, 20);
            this.cbKeyCancel.TabIndex = 14;
            this.cbKeyCancel.ValueMember = "Value";
            // 
            // cbKeyShot
            // 
            this.cbKeyShot.DisplayMember = "Key";
            this.cbKeyShot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyShot.DropDownWidth = 100;
            this.cbKeyShot.FormattingEnabled = true;
            this.cbKeyShot.Location = new System.Drawing.Point(100, 26);
            this.cbKeyShot.Name = "cbKeyShot";
            this.cbKeyShot.Size = new System.Drawing.Size(100, 20);
            this.cbKeyShot.TabIndex = 13;
            this.cbKeyShot.ValueMember = "Value";
            // 
            // lblKeyPause
            // 
            this.lblKeyPause.AutoSize = true;
            this.lblKeyPause.Location = new System.Drawing.Point(6, 78);
            this.lblKeyPause.Name = "lblKeyPause";
            this.lblKeyPause.Size = new System.Drawing.Size(63, 12);
            this.lblKeyPause.TabIndex = 12;
            this.lblKeyPause.Text = "[KeyPause]";
            // 
            // lblKeyCancel
            // 
            this.lblKeyCancel.AutoSize = true;
            this.lblKeyCancel.Location = new System.Drawing.Point(6, 52);
            this.lblKeyCancel.Name = "lblKeyCancel";
            this.lblKeyCancel.Size = new System.Drawing.Size(67, 12);
            this.lblKeyCancel.TabIndex = 12;
            this.lblKeyCancel.Text = "[KeyCancel]";
            // 
            // lblKeyShot
            // 
            this.lblKeyShot.AutoSize = true;
            this.lblKeyShot.Location = new System.Drawing.Point(6, 26);
            this.lblKeyShot.Name = "lblKeyShot";
            this.lblKeyShot.Size = new System.Drawing.Size(55, 12);
            this.lblKeyShot.TabIndex = 12;
            this.lblKeyShot.Text = "[KeyShot]";
            // 
            // lblScreenMode
            // 
            this.lblScreenMode.AutoSize = true;
            this.lblScreenMode.Location = new System.Drawing.Point(20, 118);
            this.lblScreenMode.Name = "lblScreenMode";
            this.lblScreenMode.Size = new System.Drawing.Size(75, 12);
            this.lblScreenMode.TabIndex = 12;
            this.lblScreenMode.Text = "[ScreenMode]";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(276, 75);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(58, 12);
            this.lblMessage.TabIndex = 101;
            this.lblMessage.Text = "[message]";
            this.lblMessage.Visible = false;
            // 
            // cbScreenMode
            // 
            this.cbScreenMode.DisplayMember = "Key";
            this.cbScreenMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScreenMode.FormattingEnabled = true;
            this.cbScreenMode.Location = new System.Drawing.Point(114, 112);
            this.cbScreenMode.Name = "cbScreenMode";
            this.cbScreenMode.Size = new System.Drawing.Size(100, 20);
            this.cbScreenMode.TabIndex = 102;
            this.cbScreenMode.ValueMember = "Value";
            this.cbScreenMode.SelectedIndexChanged += new System.EventHandler(this.cbScreenMode_SelectedIndexChanged);
            // 
            // lblCurrentVersion
            // 
            this.lblCurrentVersion.AutoSize = true;
            this.lblCurrentVersion.Location = new System.Drawing.Point(12, 47);
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            this.lblCurrentVersion.Size = new System.Drawing.Size(90, 12);
            this.lblCurrentVersion.TabIndex = 0;
            this.lblCurrentVersion.Text = "[CurrentVersion]";
            // 
            // lblLatestVersion
            // 
            this.lblLatestVersion.AutoSize = true;
            this.lblLatestVersion.Location = new System.Drawing.Point(12, 68);
            this.lblLatestVersion.Name = "lblLatestVersion";
            this.lblLatestVersion.Size = new System.Drawing.Size(84, 12);
            this.lblLatestVersion.TabIndex = 1;
            this.lblLatestVersion.Text = "[LatestVersion]";
            // 
            // btnRevertoDefault
            // 
            this.btnRevertoDefault.BackColor = System.Drawing.Color.DarkViolet;
            this.btnRevertoDefault.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRevertoDefault.Location = new System.Drawing.Point(11, 385);
            this.btnRevertoDefault.Name = "btnRevertoDefault";
            this.btnRevertoDefault.Size = new System.Drawing.Size(94, 24);
            this.btnRevertoDefault.TabIndex = 103;
            this.btnRevertoDefault.Text = "[RevertoDefault]";
            this.btnRevertoDefault.UseVisualStyleBackColor = false;
            this.btnRevertoDefault.Click += new System.EventHandler(this.btnRevertoDefault_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(485, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(300, 400);
            this.pictureBox1.TabIndex = 104;
            this.pictureBox1.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.White;
            this.btnUpdate.Image = global::Config.Properties.Resources.icon_update;
            this.btnUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpdate.Location = new System.Drawing.Point(114, 47);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(156, 40);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.Text = "[update]";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCancelAndExit
            // 
            this.btnCancelAndExit.Image = global::Config.Properties.Resources.icon_cancel;
            this.btnCancelAndExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelAndExit.Location = new System.Drawing.Point(299, 369);
            this.btnCancelAndExit.Name = "btnCancelAndExit";
            this.btnCancelAndExit.Size = new System.Drawing.Size(160, 40);
            this.btnCancelAndExit.TabIndex = 99;
            this.btnCancelAndExit.Text = "[Cancel]";
            this.btnCancelAndExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelAndExit.UseVisualStyleBackColor = true;
            this.btnCancelAndExit.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSaveAndExit
            // 
            this.btnSaveAndExit.Image = global::Config.Properties.Resources.icon_done;
            this.btnSaveAndExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveAndExit.Location = new System.Drawing.Point(135, 369);
            this.btnSaveAndExit.Name = "btnSaveAndExit";
            this.btnSaveAndExit.Size = new System.Drawing.Size(160, 40);
            this.btnSaveAndExit.TabIndex = 98;
            this.btnSaveAndExit.Text = "[Save]";
            this.btnSaveAndExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndExit.UseVisualStyleBackColor = true;
            this.btnSaveAndExit.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblPadShot
            // 
            this.lblPadShot.AutoSize = true;
            this.lblPadShot.Location = new System.Drawing.Point(6, 26);
            this.lblPadShot.Name = "lblPadShot";
            this.lblPadShot.Size = new System.Drawing.Size(55, 12);
            this.lblPadShot.TabIndex = 12;
            this.lblPadShot.Text = "[PadShot]";
            // 
            // lblPadCancel
            // 
            this.lblPadCancel.AutoSize = true;
            this.lblPadCancel.Location = new System.Drawing.Point(6, 52);
            this.lblPadCancel.Name = "lblPadCancel";
            this.lblPadCancel.Size = new System.Drawing.Size(67, 12);
            this.lblPadCancel.TabIndex = 12;
            this.lblPadCancel.Text = "[PadCancel]";
            // 
            // lblPadPause
            // 
            this.lblPadPause.AutoSize = true;
            this.lblPadPause.Location = new System.Drawing.Point(6, 78);
            this.lblPadPause.Name = "lblPadPause";
            this.lblPadPause.Size = new System.Drawing.Size(63, 12);
            this.lblPadPause.TabIndex = 12;
            this.lblPadPause.Text = "[PadPause]";
            // 
            // cbPadShot
            // 
            this.cbPadShot.DisplayMember = "Key";
            this.cbPadShot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPadShot.DropDownWidth = 100;
            this.cbPadShot.FormattingEnabled = true;
            this.cbPadShot.Location = new System.Drawing.Point(100, 26);
            this.cbPadShot.Name = "cbPadShot";
            this.cbPadShot.Size = new System.Drawing.Size(114, 20);
            this.cbPadShot.TabIndex = 13;
            this.cbPadShot.ValueMember = "Value";
            // 
            // lblPadNum
            // 
            this.lblPadNum.AutoSize = true;
            this.lblPadNum.Location = new System.Drawing.Point(6, 104);
            this.lblPadNum.Name = "lblPadNum";
            this.lblPadNum.Size = new System.Drawing.Size(55, 12);
            this.lblPadNum.TabIndex = 12;
            this.lblPadNum.Text = "[PadNum]";
            // 
            // cbPadCancel
            // 
            this.cbPadCancel.DisplayMember = "Key";
            this.cbPadCancel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPadCancel.DropDownWidth = 100;
            this.cbPadCancel.FormattingEnabled = true;
            this.cbPadCancel.Location = new System.Drawing.Point(100, 52);
            this.cbPadCancel.Name = "cbPadCancel";
            this.cbPadCancel.Size = new System.Drawing.Size(114, 20);
            this.cbPadCancel.TabIndex = 14;
            this.cbPadCancel.ValueMember = "Value";
            // 
            // cbPadPause
            // 
            this.cbPadPause.DisplayMember = "Key";
            this.cbPadPause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPadPause.DropDownWidth = 100;
            this.cbPadPause.FormattingEnabled = true;
            this.cbPadPause.Location = new System.Drawing.Point(100, 78);
            this.cbPadPause.Name = "cbPadPause";
            this.cbPadPause.Size = new System.Drawing.Size(114, 20);
            this.cbPadPause.TabIndex = 15;
            this.cbPadPause.ValueMember = "Value";
            // 
            // cbPadNum
            // 
            this.cbPadNum.DisplayMember = "Key";
            this.cbPadNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPadNum.DropDownWidth = 100;
            this.cbPadNum.FormattingEnabled = true;
            this.cbPadNum.Location = new System.Drawing.Point(100, 104);
            this.cbPadNum.Name = "cbPadNum";
            this.cbPadNum.Size = new System.Drawing.Size(114, 20);
            this.cbPadNum.TabIndex = 15;
            this.cbPadNum.ValueMember = "Value";
            // 
            // gbPad
            // 
            this.gbPad.Controls.Add(this.cbPadNum);
            this.gbPad.Controls.Add(this.cbPadPause);
            this.gbPad.Controls.Add(this.cbPadCancel);
            this.gbPad.Controls.Add(this.lblPadNum);
            this.gbPad.Controls.Add(this.cbPadShot);
            this.gbPad.Controls.Add(this.lblPadPause);
            this.gbPad.Controls.Add(this.lblPadCancel);
            this.gbPad.Controls.Add(this.lblPadShot);
            this.gbPad.Location = new System.Drawing.Point(239, 195);
            this.gbPad.Name = "gbPad";
            this.gbPad.Size = new System.Drawing.Size(220, 136);
            this.gbPad.TabIndex = 14;
            this.gbPad.TabStop = false;
            this.gbPad.Text = "[pad]";
            // 
            // frmTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 411);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnRevertoDefault);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblLatestVersion);
            this.Controls.Add(this.lblCurrentVersion);
            this.Controls.Add(this.cbScreenMode);
            this.Controls.Add(this.gbPad);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.gbKey);
            this.Controls.Add(this.lblSeVolume);
            this.Controls.Add(this.lblBgmVolume);
            this.Controls.Add(this.lblScreenMode);
            this.Controls.Add(this.lblResolution);
            this.Controls.Add(this.cbResolution);
            this.Controls.Add(this.nudSeVolum);
            this.Controls.Add(this.nudBgmVolum);
            this.Controls.Add(this.btnCancelAndExit);
            this.Controls.Add(this.btnSaveAndExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 450);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 450);
            this.Name = "frmTest";
            this.Text = "config";
            ((System.ComponentModel.ISupportInitialize)(this.nudBgmVolum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeVolum)).EndInit();
            this.gbKey.ResumeLayout(false);
            this.gbKey.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbPad.ResumeLayout(false);
            this.gbPad.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnSaveAndExit;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.NumericUpDown nudBgmVolum;
        private System.Windows.Forms.NumericUpDown nudSeVolum;
        private System.Windows.Forms.ComboBox cbResolution;
        private System.Windows.Forms.Button btnCancelAndExit;
        private System.Windows.Forms.Label lblResolution;
        private System.Windows.Forms.Label lblBgmVolume;
        private System.Windows.Forms.Label lblSeVolume;
        private System.Windows.Forms.GroupBox gbKey;
        private System.Windows.Forms.Label lblScreenMode;
        private System.Windows.Forms.Label lblKeyPause;
        private System.Windows.Forms.Label lblKeyCancel;
        private System.Windows.Forms.Label lblKeyShot;
        private System.Windows.Forms.ComboBox cbKeyShot;
        private System.Windows.Forms.ComboBox cbKeyCancel;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ComboBox cbScreenMode;
        private System.Windows.Forms.ComboBox cbKeyPause;
        private System.Windows.Forms.Label lblLatestVersion;
        private System.Windows.Forms.Label lblCurrentVersion;
        private System.Windows.Forms.Button btnRevertoDefault;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblPadShot;
        private System.Windows.Forms.Label lblPadCancel;
        private System.Windows.Forms.Label lblPadPause;
        private System.Windows.Forms.ComboBox cbPadShot;
        private System.Windows.Forms.Label lblPadNum;
        private System.Windows.Forms.ComboBox cbPadCancel;
        private System.Windows.Forms.ComboBox cbPadPause;
        private System.Windows.Forms.ComboBox cbPadNum;
        private System.Windows.Forms.GroupBox gbPad;
    }
}
