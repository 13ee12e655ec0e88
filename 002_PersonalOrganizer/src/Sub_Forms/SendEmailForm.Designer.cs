namespace PersonalOrganizer.Sub_Forms
{
    partial class SendEmailForm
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
            this.lbl_EmailColumn = new System.Windows.Forms.Label();
            this.cmBox_EmailColumn = new System.Windows.Forms.ComboBox();
            this.lbl_Subject = new System.Windows.Forms.Label();
            this.tBox_Subject = new System.Windows.Forms.TextBox();
            this.lbl_Message = new System.Windows.Forms.Label();
            this.tBox_Message = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_EmailColumn
            // 
            this.lbl_EmailColumn.AutoSize = true;
            this.lbl_EmailColumn.Location = new System.Drawing.Point(12, 15);
            this.lbl_EmailColumn.Name = "lbl_EmailColumn";
            this.lbl_EmailColumn.Size = new System.Drawing.Size(75, 13);
            this.lbl_EmailColumn.TabIndex = 0;
            this.lbl_EmailColumn.Text = "E-mail Column";
            // 
            // cmBox_EmailColumn
            // 
            this.cmBox_EmailColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_EmailColumn.FormattingEnabled = true;
            this.cmBox_EmailColumn.Location = new System.Drawing.Point(100, 12);
            this.cmBox_EmailColumn.Name = "cmBox_EmailColumn";
            this.cmBox_EmailColumn.Size = new System.Drawing.Size(200, 21);
            this.cmBox_EmailColumn.TabIndex = 1;
            // 
            // lbl_Subject
            // 
            this.lbl_Subject.AutoSize = true;
            this.lbl_Subject.Location = new System.Drawing.Point(12, 45);
            this.lbl_Subject.Name = "lbl_Subject";
            this.lbl_Subject.Size = new System.Drawing.Size(43, 13);
            this.lbl_Subject.TabIndex = 2;
            this.lbl_Subject.Text = "Subject";
            // 
            // tBox_Subject
            // 
            this.tBox_Subject.Location = new System.Drawing.Point(100, 42);
            this.tBox_Subject.Name = "tBox_Subject";
            this.tBox_Subject.Size = new System.Drawing.Size(320, 20);
            this.tBox_Subject.TabIndex = 3;
            // 
            // lbl_Message
            // 
            this.lbl_Message.AutoSize = true;
            this.lbl_Message.Location = new System.Drawing.Point(12, 72);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(50, 13);
            this.lbl_Message.TabIndex = 4;
            this.lbl_Message.Text = "Message";
            // 
            // tBox_Message
            // 
            this.tBox_Message.AcceptsReturn = true;
            this.tBox_Message.Location = new System.Drawing.Point(15, 90);
            this.tBox_Message.Multiline = true;
            this.tBox_Message.Name = "tBox_Message";
            this.tBox_Message.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tBox_Message.Size = new System.Drawing.Size(405, 180);
            this.tBox_Message.TabIndex = 5;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(264, 282);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 6;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(345, 282);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SendEmailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(432, 317);
            this.Controls.Add(this.lbl_EmailColumn);
            this.Controls.Add(this.cmBox_EmailColumn);
            this.Controls.Add(this.lbl_Subject);
            this.Controls.Add(this.tBox_Subject);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.tBox_Message);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendEmailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Send E-mail";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_EmailColumn;
        private System.Windows.Forms.ComboBox cmBox_EmailColumn;
        private System.Windows.Forms.Label lbl_Subject;
        private System.Windows.Forms.TextBox tBox_Subject;
        private System.Windows.Forms.Label lbl_Message;
        private System.Windows.Forms.TextBox tBox_Message;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnClose;
    }
}
