namespace PersonalOrganizer.Sub_Forms
{
    partial class SortDatabaseForm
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
            this.lblSortBy = new System.Windows.Forms.Label();
            this.cmBoxColumns = new System.Windows.Forms.ComboBox();
            this.grbBoxOrder = new System.Windows.Forms.GroupBox();
            this.rBtnAscending = new System.Windows.Forms.RadioButton();
            this.rBtnDescending = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbBoxOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSortBy
            // 
            this.lblSortBy.AutoSize = true;
            this.lblSortBy.Location = new System.Drawing.Point(12, 15);
            this.lblSortBy.Name = "lblSortBy";
            this.lblSortBy.Size = new System.Drawing.Size(44, 13);
            this.lblSortBy.TabIndex = 0;
            this.lblSortBy.Text = "Sort by:";
            // 
            // cmBoxColumns
            // 
            this.cmBoxColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBoxColumns.FormattingEnabled = true;
            this.cmBoxColumns.Location = new System.Drawing.Point(62, 12);
            this.cmBoxColumns.Name = "cmBoxColumns";
            this.cmBoxColumns.Size = new System.Drawing.Size(190, 21);
            this.cmBoxColumns.TabIndex = 1;
            // 
            // grbBoxOrder
            // 
            this.grbBoxOrder.Controls.Add(this.rBtnAscending);
            this.grbBoxOrder.Controls.Add(this.rBtnDescending);
            this.grbBoxOrder.Location = new System.Drawing.Point(15, 43);
            this.grbBoxOrder.Name = "grbBoxOrder";
            this.grbBoxOrder.Size = new System.Drawing.Size(237, 70);
            this.grbBoxOrder.TabIndex = 2;
            this.grbBoxOrder.TabStop = false;
            this.grbBoxOrder.Text = "Order";
            // 
            // rBtnAscending
            // 
            this.rBtnAscending.AutoSize = true;
            this.rBtnAscending.Checked = true;
            this.rBtnAscending.Location = new System.Drawing.Point(12, 20);
            this.rBtnAscending.Name = "rBtnAscending";
            this.rBtnAscending.Size = new System.Drawing.Size(75, 17);
            this.rBtnAscending.TabIndex = 0;
            this.rBtnAscending.TabStop = true;
            this.rBtnAscending.Text = "Ascending";
            this.rBtnAscending.UseVisualStyleBackColor = true;
            // 
            // rBtnDescending
            // 
            this.rBtnDescending.AutoSize = true;
            this.rBtnDescending.Location = new System.Drawing.Point(12, 43);
            this.rBtnDescending.Name = "rBtnDescending";
            this.rBtnDescending.Size = new System.Drawing.Size(82, 17);
            this.rBtnDescending.TabIndex = 1;
            this.rBtnDescending.Text = "Descending";
            this.rBtnDescending.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(96, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(177, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SortDatabaseForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 159);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbBoxOrder);
            this.Controls.Add(this.cmBoxColumns);
            this.Controls.Add(this.lblSortBy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SortDatabaseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sort Database";
            this.grbBoxOrder.ResumeLayout(false);
            this.grbBoxOrder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSortBy;
        private System.Windows.Forms.ComboBox cmBoxColumns;
        private System.Windows.Forms.GroupBox grbBoxOrder;
        private System.Windows.Forms.RadioButton rBtnAscending;
        private System.Windows.Forms.RadioButton rBtnDescending;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
