namespace PersonalOrganizer.Sub_Forms
{
    partial class SplashForm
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnNewDatabase = new System.Windows.Forms.Button();
            this.btnOpenDatabase = new System.Windows.Forms.Button();
            this.btnOpenExample = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.chBoxShowAtStartup = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(20, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(260, 28);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Personal Organizer";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNewDatabase
            // 
            this.btnNewDatabase.Location = new System.Drawing.Point(20, 50);
            this.btnNewDatabase.Name = "btnNewDatabase";
            this.btnNewDatabase.Size = new System.Drawing.Size(260, 30);
            this.btnNewDatabase.TabIndex = 1;
            this.btnNewDatabase.Text = "New Database...";
            this.btnNewDatabase.UseVisualStyleBackColor = true;
            this.btnNewDatabase.Click += new System.EventHandler(this.btnNewDatabase_Click);
            // 
            // btnOpenDatabase
            // 
            this.btnOpenDatabase.Location = new System.Drawing.Point(20, 90);
            this.btnOpenDatabase.Name = "btnOpenDatabase";
            this.btnOpenDatabase.Size = new System.Drawing.Size(260, 30);
            this.btnOpenDatabase.TabIndex = 2;
            this.btnOpenDatabase.Text = "Open Database...";
            this.btnOpenDatabase.UseVisualStyleBackColor = true;
            this.btnOpenDatabase.Click += new System.EventHandler(this.btnOpenDatabase_Click);
            // 
            // btnOpenExample
            // 
            this.btnOpenExample.Location = new System.Drawing.Point(20, 130);
            this.btnOpenExample.Name = "btnOpenExample";
            this.btnOpenExample.Size = new System.Drawing.Size(260, 30);
            this.btnOpenExample.TabIndex = 3;
            this.btnOpenExample.Text = "Open the Example Database";
            this.btnOpenExample.UseVisualStyleBackColor = true;
            this.btnOpenExample.Click += new System.EventHandler(this.btnOpenExample_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(20, 170);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(260, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chBoxShowAtStartup
            // 
            this.chBoxShowAtStartup.AutoSize = true;
            this.chBoxShowAtStartup.Location = new System.Drawing.Point(20, 212);
            this.chBoxShowAtStartup.Name = "chBoxShowAtStartup";
            this.chBoxShowAtStartup.Size = new System.Drawing.Size(160, 17);
            this.chBoxShowAtStartup.TabIndex = 5;
            this.chBoxShowAtStartup.Text = "Show this screen at startup";
            this.chBoxShowAtStartup.UseVisualStyleBackColor = true;
            // 
            // SplashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(300, 242);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnNewDatabase);
            this.Controls.Add(this.btnOpenDatabase);
            this.Controls.Add(this.btnOpenExample);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chBoxShowAtStartup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Welcome";
            this.Load += new System.EventHandler(this.SplashForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnNewDatabase;
        private System.Windows.Forms.Button btnOpenDatabase;
        private System.Windows.Forms.Button btnOpenExample;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.CheckBox chBoxShowAtStartup;
    }
}
