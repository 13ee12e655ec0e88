namespace PersonalOrganizer.Sub_Forms
{
    partial class SettingsForm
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
            this.lbl_SmtpServer = new System.Windows.Forms.Label();
            this.tBox_SmtpServer = new System.Windows.Forms.TextBox();
            this.lbl_EmailAddress = new System.Windows.Forms.Label();
            this.tBox_EmailAddress = new System.Windows.Forms.TextBox();
            this.lbl_DisplayName = new System.Windows.Forms.Label();
            this.tBox_DisplayName = new System.Windows.Forms.TextBox();
            this.lbl_ImportedName = new System.Windows.Forms.Label();
            this.tBox_ImportedName = new System.Windows.Forms.TextBox();
            this.lbl_SaveFolder = new System.Windows.Forms.Label();
            this.tBox_SaveFolder = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.chBox_ShowSplash = new System.Windows.Forms.CheckBox();
            this.chBox_FirstRowNames = new System.Windows.Forms.CheckBox();
            this.chBox_Logging = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_SmtpServer
            // 
            this.lbl_SmtpServer.AutoSize = true;
            this.lbl_SmtpServer.Location = new System.Drawing.Point(12, 15);
            this.lbl_SmtpServer.Name = "lbl_SmtpServer";
            this.lbl_SmtpServer.Size = new System.Drawing.Size(130, 13);
            this.lbl_SmtpServer.TabIndex = 0;
            this.lbl_SmtpServer.Text = "SMTP Server";
            // 
            // tBox_SmtpServer
            // 
            this.tBox_SmtpServer.Location = new System.Drawing.Point(150, 12);
            this.tBox_SmtpServer.Name = "tBox_SmtpServer";
            this.tBox_SmtpServer.Size = new System.Drawing.Size(230, 20);
            this.tBox_SmtpServer.TabIndex = 1;
            // 
            // lbl_EmailAddress
            // 
            this.lbl_EmailAddress.AutoSize = true;
            this.lbl_EmailAddress.Location = new System.Drawing.Point(12, 43);
            this.lbl_EmailAddress.Name = "lbl_EmailAddress";
            this.lbl_EmailAddress.Size = new System.Drawing.Size(130, 13);
            this.lbl_EmailAddress.TabIndex = 2;
            this.lbl_EmailAddress.Text = "E-mail Address";
            // 
            // tBox_EmailAddress
            // 
            this.tBox_EmailAddress.Location = new System.Drawing.Point(150, 40);
            this.tBox_EmailAddress.Name = "tBox_EmailAddress";
            this.tBox_EmailAddress.Size = new System.Drawing.Size(230, 20);
            this.tBox_EmailAddress.TabIndex = 3;
            // 
            // lbl_DisplayName
            // 
            this.lbl_DisplayName.AutoSize = true;
            this.lbl_DisplayName.Location = new System.Drawing.Point(12, 71);
            this.lbl_DisplayName.Name = "lbl_DisplayName";
            this.lbl_DisplayName.Size = new System.Drawing.Size(130, 13);
            this.lbl_DisplayName.TabIndex = 4;
            this.lbl_DisplayName.Text = "E-mail Display Name";
            // 
            // tBox_DisplayName
            // 
            this.tBox_DisplayName.Location = new System.Drawing.Point(150, 68);
            this.tBox_DisplayName.Name = "tBox_DisplayName";
            this.tBox_DisplayName.Size = new System.Drawing.Size(230, 20);
            this.tBox_DisplayName.TabIndex = 5;
            // 
            // lbl_ImportedName
            // 
            this.lbl_ImportedName.AutoSize = true;
            this.lbl_ImportedName.Location = new System.Drawing.Point(12, 99);
            this.lbl_ImportedName.Name = "lbl_ImportedName";
            this.lbl_ImportedName.Size = new System.Drawing.Size(130, 13);
            this.lbl_ImportedName.TabIndex = 6;
            this.lbl_ImportedName.Text = "Imported Database Name";
            // 
            // tBox_ImportedName
            // 
            this.tBox_ImportedName.Location = new System.Drawing.Point(150, 96);
            this.tBox_ImportedName.Name = "tBox_ImportedName";
            this.tBox_ImportedName.Size = new System.Drawing.Size(230, 20);
            this.tBox_ImportedName.TabIndex = 7;
            // 
            // lbl_SaveFolder
            // 
            this.lbl_SaveFolder.AutoSize = true;
            this.lbl_SaveFolder.Location = new System.Drawing.Point(12, 127);
            this.lbl_SaveFolder.Name = "lbl_SaveFolder";
            this.lbl_SaveFolder.Size = new System.Drawing.Size(130, 13);
            this.lbl_SaveFolder.TabIndex = 8;
            this.lbl_SaveFolder.Text = "Save Folder";
            // 
            // tBox_SaveFolder
            // 
            this.tBox_SaveFolder.Location = new System.Drawing.Point(150, 124);
            this.tBox_SaveFolder.Name = "tBox_SaveFolder";
            this.tBox_SaveFolder.Size = new System.Drawing.Size(200, 20);
            this.tBox_SaveFolder.TabIndex = 9;
            // 
            // btn_Browse
            // 
            this.btn_Browse.Location = new System.Drawing.Point(354, 123);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(26, 22);
            this.btn_Browse.TabIndex = 10;
            this.btn_Browse.Text = "...";
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // chBox_ShowSplash
            // 
            this.chBox_ShowSplash.AutoSize = true;
            this.chBox_ShowSplash.Location = new System.Drawing.Point(15, 158);
            this.chBox_ShowSplash.Name = "chBox_ShowSplash";
            this.chBox_ShowSplash.Size = new System.Drawing.Size(250, 17);
            this.chBox_ShowSplash.TabIndex = 11;
            this.chBox_ShowSplash.Text = "Show startup screen";
            this.chBox_ShowSplash.UseVisualStyleBackColor = true;
            // 
            // chBox_FirstRowNames
            // 
            this.chBox_FirstRowNames.AutoSize = true;
            this.chBox_FirstRowNames.Location = new System.Drawing.Point(15, 182);
            this.chBox_FirstRowNames.Name = "chBox_FirstRowNames";
            this.chBox_FirstRowNames.Size = new System.Drawing.Size(250, 17);
            this.chBox_FirstRowNames.TabIndex = 12;
            this.chBox_FirstRowNames.Text = "Use first row as column names (CSV import)";
            this.chBox_FirstRowNames.UseVisualStyleBackColor = true;
            // 
            // chBox_Logging
            // 
            this.chBox_Logging.AutoSize = true;
            this.chBox_Logging.Location = new System.Drawing.Point(15, 206);
            this.chBox_Logging.Name = "chBox_Logging";
            this.chBox_Logging.Size = new System.Drawing.Size(250, 17);
            this.chBox_Logging.TabIndex = 13;
            this.chBox_Logging.Text = "Logging on";
            this.chBox_Logging.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 240);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(305, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 275);
            this.Controls.Add(this.lbl_SmtpServer);
            this.Controls.Add(this.tBox_SmtpServer);
            this.Controls.Add(this.lbl_EmailAddress);
            this.Controls.Add(this.tBox_EmailAddress);
            this.Controls.Add(this.lbl_DisplayName);
            this.Controls.Add(this.tBox_DisplayName);
            this.Controls.Add(this.lbl_ImportedName);
            this.Controls.Add(this.tBox_ImportedName);
            this.Controls.Add(this.lbl_SaveFolder);
            this.Controls.Add(this.tBox_SaveFolder);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.chBox_ShowSplash);
            this.Controls.Add(this.chBox_FirstRowNames);
            this.Controls.Add(this.chBox_Logging);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_SmtpServer;
        private System.Windows.Forms.TextBox tBox_SmtpServer;
        private System.Windows.Forms.Label lbl_EmailAddress;
        private System.Windows.Forms.TextBox tBox_EmailAddress;
        private System.Windows.Forms.Label lbl_DisplayName;
        private System.Windows.Forms.TextBox tBox_DisplayName;
        private System.Windows.Forms.Label lbl_ImportedName;
        private System.Windows.Forms.TextBox tBox_ImportedName;
        private System.Windows.Forms.Label lbl_SaveFolder;
        private System.Windows.Forms.TextBox tBox_SaveFolder;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.CheckBox chBox_ShowSplash;
        private System.Windows.Forms.CheckBox chBox_FirstRowNames;
        private System.Windows.Forms.CheckBox chBox_Logging;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
