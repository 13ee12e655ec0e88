namespace PersonalOrganizer
{
    partial class MemoControl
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
            this.lblHeader = new System.Windows.Forms.Label();
            this.tBoxMemo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(250, 18);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Memo";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tBoxMemo
            // 
            this.tBoxMemo.AcceptsReturn = true;
            this.tBoxMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBoxMemo.Location = new System.Drawing.Point(0, 18);
            this.tBoxMemo.Multiline = true;
            this.tBoxMemo.Name = "tBoxMemo";
            this.tBoxMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tBoxMemo.Size = new System.Drawing.Size(250, 132);
            this.tBoxMemo.TabIndex = 1;
            this.tBoxMemo.TextChanged += new System.EventHandler(this.tBoxMemo_TextChanged);
            // 
            // MemoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tBoxMemo);
            this.Controls.Add(this.lblHeader);
            this.Name = "MemoControl";
            this.Size = new System.Drawing.Size(250, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TextBox tBoxMemo;
    }
}
