namespace PersonalOrganizer.Sub_Forms
{
    partial class SearchDatabaseFrom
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
            this.lblSearch = new System.Windows.Forms.Label();
            this.dgvSearchCriteria = new System.Windows.Forms.DataGridView();
            this.colColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSearchText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chBoxCaseSensitive = new System.Windows.Forms.CheckBox();
            this.cBoxMatchEntireCell = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchCriteria)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(12, 9);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(262, 13);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "Enter the text to search for; blank columns are ignored.";
            // 
            // dgvSearchCriteria
            // 
            this.dgvSearchCriteria.AllowUserToAddRows = false;
            this.dgvSearchCriteria.AllowUserToDeleteRows = false;
            this.dgvSearchCriteria.AllowUserToResizeRows = false;
            this.dgvSearchCriteria.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearchCriteria.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colColumnName,
            this.colSearchText});
            this.dgvSearchCriteria.Location = new System.Drawing.Point(15, 29);
            this.dgvSearchCriteria.MultiSelect = false;
            this.dgvSearchCriteria.Name = "dgvSearchCriteria";
            this.dgvSearchCriteria.RowHeadersVisible = false;
            this.dgvSearchCriteria.Size = new System.Drawing.Size(330, 220);
            this.dgvSearchCriteria.TabIndex = 1;
            // 
            // colColumnName
            // 
            this.colColumnName.HeaderText = "Column";
            this.colColumnName.Name = "colColumnName";
            this.colColumnName.ReadOnly = true;
            this.colColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colColumnName.Width = 120;
            // 
            // colSearchText
            // 
            this.colSearchText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSearchText.HeaderText = "Search For";
            this.colSearchText.Name = "colSearchText";
            this.colSearchText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // chBoxCaseSensitive
            // 
            this.chBoxCaseSensitive.AutoSize = true;
            this.chBoxCaseSensitive.Location = new System.Drawing.Point(15, 258);
            this.chBoxCaseSensitive.Name = "chBoxCaseSensitive";
            this.chBoxCaseSensitive.Size = new System.Drawing.Size(94, 17);
            this.chBoxCaseSensitive.TabIndex = 2;
            this.chBoxCaseSensitive.Text = "Case sensitive";
            this.chBoxCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // cBoxMatchEntireCell
            // 
            this.cBoxMatchEntireCell.AutoSize = true;
            this.cBoxMatchEntireCell.Location = new System.Drawing.Point(15, 281);
            this.cBoxMatchEntireCell.Name = "cBoxMatchEntireCell";
            this.cBoxMatchEntireCell.Size = new System.Drawing.Size(105, 17);
            this.cBoxMatchEntireCell.TabIndex = 3;
            this.cBoxMatchEntireCell.Text = "Match entire cell";
            this.cBoxMatchEntireCell.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(189, 277);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(270, 277);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SearchDatabaseFrom
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(357, 312);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cBoxMatchEntireCell);
            this.Controls.Add(this.chBoxCaseSensitive);
            this.Controls.Add(this.dgvSearchCriteria);
            this.Controls.Add(this.lblSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchDatabaseFrom";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search Database";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchCriteria)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSearch;
        public System.Windows.Forms.DataGridView dgvSearchCriteria;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSearchText;
        public System.Windows.Forms.CheckBox chBoxCaseSensitive;
        public System.Windows.Forms.CheckBox cBoxMatchEntireCell;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
