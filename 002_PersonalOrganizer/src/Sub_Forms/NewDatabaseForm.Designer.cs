namespace PersonalOrganizer.Sub_Forms
{
    partial class NewDatabaseForm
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
            this.lBox_Columns = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tBox_ColumnName = new System.Windows.Forms.TextBox();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.lbl_Type = new System.Windows.Forms.Label();
            this.cmBox_Type = new System.Windows.Forms.ComboBox();
            this.lbl_ValidationRule = new System.Windows.Forms.Label();
            this.tBox_ValidationRule = new System.Windows.Forms.TextBox();
            this.chBox_Required = new System.Windows.Forms.CheckBox();
            this.chBox_IncludeInReport = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tBox_DefaultValue = new System.Windows.Forms.TextBox();
            this.lbl_DefaultValue = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tBox_DatabaseName = new System.Windows.Forms.TextBox();
            this.btn_RemoveColumn = new System.Windows.Forms.Button();
            this.btn_ChangeReportOrder = new System.Windows.Forms.Button();
            this.btn_AddColumn = new System.Windows.Forms.Button();
            this.btn_MoveColumnDown = new System.Windows.Forms.Button();
            this.btn_MoveColumnUp = new System.Windows.Forms.Button();
            this.grbBoxColumnDetails = new System.Windows.Forms.GroupBox();
            this.grbBoxColumnDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // lBox_Columns
            // 
            this.lBox_Columns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lBox_Columns.FormattingEnabled = true;
            this.lBox_Columns.Location = new System.Drawing.Point(12, 64);
            this.lBox_Columns.Name = "lBox_Columns";
            this.lBox_Columns.Size = new System.Drawing.Size(167, 238);
            this.lBox_Columns.TabIndex = 1;
            this.lBox_Columns.TabStop = false;
            this.lBox_Columns.SelectedIndexChanged += new System.EventHandler(this.lBox_Columns_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Columns";
            // 
            // tBox_ColumnName
            // 
            this.tBox_ColumnName.Location = new System.Drawing.Point(9, 32);
            this.tBox_ColumnName.Name = "tBox_ColumnName";
            this.tBox_ColumnName.Size = new System.Drawing.Size(130, 20);
            this.tBox_ColumnName.TabIndex = 1;
            this.tBox_ColumnName.TextChanged += new System.EventHandler(this.tBox_ColumnProperty_TextChanged);
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Location = new System.Drawing.Point(6, 16);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(73, 13);
            this.lbl_Name.TabIndex = 5;
            this.lbl_Name.Text = "Column Name";
            // 
            // lbl_Type
            // 
            this.lbl_Type.AutoSize = true;
            this.lbl_Type.Location = new System.Drawing.Point(145, 16);
            this.lbl_Type.Name = "lbl_Type";
            this.lbl_Type.Size = new System.Drawing.Size(31, 13);
            this.lbl_Type.TabIndex = 6;
            this.lbl_Type.Text = "Type";
            // 
            // cmBox_Type
            // 
            this.cmBox_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_Type.FormattingEnabled = true;
            this.cmBox_Type.Location = new System.Drawing.Point(148, 32);
            this.cmBox_Type.Name = "cmBox_Type";
            this.cmBox_Type.Size = new System.Drawing.Size(130, 21);
            this.cmBox_Type.TabIndex = 2;
            this.cmBox_Type.SelectedIndexChanged += new System.EventHandler(this.cmBox_Type_SelectedIndexChanged);
            // 
            // lbl_ValidationRule
            // 
            this.lbl_ValidationRule.AutoSize = true;
            this.lbl_ValidationRule.Location = new System.Drawing.Point(6, 128);
            this.lbl_ValidationRule.Name = "lbl_ValidationRule";
            this.lbl_ValidationRule.Size = new System.Drawing.Size(78, 13);
            this.lbl_ValidationRule.TabIndex = 21;
            this.lbl_ValidationRule.Text = "Validation Rule";
            // 
            // tBox_ValidationRule
            // 
            this.tBox_ValidationRule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tBox_ValidationRule.Location = new System.Drawing.Point(9, 144);
            this.tBox_ValidationRule.Multiline = true;
            this.tBox_ValidationRule.Name = "tBox_ValidationRule";
            this.tBox_ValidationRule.Size = new System.Drawing.Size(269, 114);
            this.tBox_ValidationRule.TabIndex = 7;
            this.tBox_ValidationRule.TextChanged += new System.EventHandler(this.tBox_ColumnProperty_TextChanged);
            // 
            // chBox_Required
            // 
            this.chBox_Required.AutoSize = true;
            this.chBox_Required.Location = new System.Drawing.Point(148, 97);
            this.chBox_Required.Name = "chBox_Required";
            this.chBox_Required.Size = new System.Drawing.Size(69, 17);
            this.chBox_Required.TabIndex = 6;
            this.chBox_Required.Text = "Required";
            this.chBox_Required.UseVisualStyleBackColor = true;
            this.chBox_Required.CheckedChanged += new System.EventHandler(this.chBox_ColumnProperty_CheckedChanged);
            // 
            // chBox_IncludeInReport
            // 
            this.chBox_IncludeInReport.AutoSize = true;
            this.chBox_IncludeInReport.Location = new System.Drawing.Point(9, 97);
            this.chBox_IncludeInReport.Name = "chBox_IncludeInReport";
            this.chBox_IncludeInReport.Size = new System.Drawing.Size(107, 17);
            this.chBox_IncludeInReport.TabIndex = 5;
            this.chBox_IncludeInReport.Text = "Include in Report";
            this.chBox_IncludeInReport.UseVisualStyleBackColor = true;
            this.chBox_IncludeInReport.CheckedChanged += new System.EventHandler(this.chBox_ColumnProperty_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(441, 279);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "OK";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(360, 279);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tBox_DefaultValue
            // 
            this.tBox_DefaultValue.Location = new System.Drawing.Point(9, 71);
            this.tBox_DefaultValue.Name = "tBox_DefaultValue";
            this.tBox_DefaultValue.Size = new System.Drawing.Size(269, 20);
            this.tBox_DefaultValue.TabIndex = 3;
            this.tBox_DefaultValue.TextChanged += new System.EventHandler(this.tBox_ColumnProperty_TextChanged);
            // 
            // lbl_DefaultValue
            // 
            this.lbl_DefaultValue.AutoSize = true;
            this.lbl_DefaultValue.Location = new System.Drawing.Point(6, 55);
            this.lbl_DefaultValue.Name = "lbl_DefaultValue";
            this.lbl_DefaultValue.Size = new System.Drawing.Size(71, 13);
            this.lbl_DefaultValue.TabIndex = 23;
            this.lbl_DefaultValue.Text = "Default Value";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Database Name";
            // 
            // tBox_DatabaseName
            // 
            this.tBox_DatabaseName.Location = new System.Drawing.Point(12, 25);
            this.tBox_DatabaseName.Name = "tBox_DatabaseName";
            this.tBox_DatabaseName.Size = new System.Drawing.Size(167, 20);
            this.tBox_DatabaseName.TabIndex = 0;
            // 
            // btn_RemoveColumn
            // 
            this.btn_RemoveColumn.BackColor = System.Drawing.Color.White;
            this.btn_RemoveColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RemoveColumn.Image = global::PersonalOrganizer.Properties.Resources.delete;
            this.btn_RemoveColumn.Location = new System.Drawing.Point(185, 142);
            this.btn_RemoveColumn.Name = "btn_RemoveColumn";
            this.btn_RemoveColumn.Size = new System.Drawing.Size(34, 32);
            this.btn_RemoveColumn.TabIndex = 5;
            this.btn_RemoveColumn.TabStop = false;
            this.btn_RemoveColumn.UseVisualStyleBackColor = false;
            this.btn_RemoveColumn.Click += new System.EventHandler(this.btn_RemoveColumn_Click);
            // 
            // btn_ChangeReportOrder
            // 
            this.btn_ChangeReportOrder.BackColor = System.Drawing.Color.White;
            this.btn_ChangeReportOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ChangeReportOrder.Image = global::PersonalOrganizer.Properties.Resources.print_order;
            this.btn_ChangeReportOrder.Location = new System.Drawing.Point(185, 180);
            this.btn_ChangeReportOrder.Name = "btn_ChangeReportOrder";
            this.btn_ChangeReportOrder.Size = new System.Drawing.Size(34, 32);
            this.btn_ChangeReportOrder.TabIndex = 6;
            this.btn_ChangeReportOrder.TabStop = false;
            this.btn_ChangeReportOrder.UseVisualStyleBackColor = false;
            this.btn_ChangeReportOrder.Click += new System.EventHandler(this.btn_ChangeReportOrder_Click);
            // 
            // btn_AddColumn
            // 
            this.btn_AddColumn.BackColor = System.Drawing.Color.White;
            this.btn_AddColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AddColumn.Image = global::PersonalOrganizer.Properties.Resources.add_column;
            this.btn_AddColumn.Location = new System.Drawing.Point(185, 104);
            this.btn_AddColumn.Name = "btn_AddColumn";
            this.btn_AddColumn.Size = new System.Drawing.Size(34, 32);
            this.btn_AddColumn.TabIndex = 4;
            this.btn_AddColumn.TabStop = false;
            this.btn_AddColumn.UseVisualStyleBackColor = false;
            this.btn_AddColumn.Click += new System.EventHandler(this.btn_AddColumn_Click);
            // 
            // btn_MoveColumnDown
            // 
            this.btn_MoveColumnDown.BackColor = System.Drawing.Color.White;
            this.btn_MoveColumnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_MoveColumnDown.Image = global::PersonalOrganizer.Properties.Resources.down;
            this.btn_MoveColumnDown.Location = new System.Drawing.Point(185, 65);
            this.btn_MoveColumnDown.Name = "btn_MoveColumnDown";
            this.btn_MoveColumnDown.Size = new System.Drawing.Size(34, 32);
            this.btn_MoveColumnDown.TabIndex = 3;
            this.btn_MoveColumnDown.TabStop = false;
            this.btn_MoveColumnDown.UseVisualStyleBackColor = false;
            this.btn_MoveColumnDown.Click += new System.EventHandler(this.btn_MoveColumnDown_Click);
            // 
            // btn_MoveColumnUp
            // 
            this.btn_MoveColumnUp.BackColor = System.Drawing.Color.White;
            this.btn_MoveColumnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_MoveColumnUp.Image = global::PersonalOrganizer.Properties.Resources.up;
            this.btn_MoveColumnUp.Location = new System.Drawing.Point(185, 25);
            this.btn_MoveColumnUp.Name = "btn_MoveColumnUp";
            this.btn_MoveColumnUp.Size = new System.Drawing.Size(35, 32);
            this.btn_MoveColumnUp.TabIndex = 2;
            this.btn_MoveColumnUp.TabStop = false;
            this.btn_MoveColumnUp.UseVisualStyleBackColor = false;
            this.btn_MoveColumnUp.Click += new System.EventHandler(this.btn_MoveColumnUp_Click);
            // 
            // grbBoxColumnDetails
            // 
            this.grbBoxColumnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grbBoxColumnDetails.Controls.Add(this.lbl_Name);
            this.grbBoxColumnDetails.Controls.Add(this.tBox_ColumnName);
            this.grbBoxColumnDetails.Controls.Add(this.lbl_Type);
            this.grbBoxColumnDetails.Controls.Add(this.cmBox_Type);
            this.grbBoxColumnDetails.Controls.Add(this.tBox_DefaultValue);
            this.grbBoxColumnDetails.Controls.Add(this.lbl_DefaultValue);
            this.grbBoxColumnDetails.Controls.Add(this.tBox_ValidationRule);
            this.grbBoxColumnDetails.Controls.Add(this.lbl_ValidationRule);
            this.grbBoxColumnDetails.Controls.Add(this.chBox_Required);
            this.grbBoxColumnDetails.Controls.Add(this.chBox_IncludeInReport);
            this.grbBoxColumnDetails.Location = new System.Drawing.Point(226, 9);
            this.grbBoxColumnDetails.Name = "grbBoxColumnDetails";
            this.grbBoxColumnDetails.Size = new System.Drawing.Size(288, 264);
            this.grbBoxColumnDetails.TabIndex = 7;
            this.grbBoxColumnDetails.TabStop = false;
            this.grbBoxColumnDetails.Text = "Column Details";
            // 
            // NewDatabaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 309);
            this.Controls.Add(this.grbBoxColumnDetails);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tBox_DatabaseName);
            this.Controls.Add(this.btn_RemoveColumn);
            this.Controls.Add(this.btn_ChangeReportOrder);
            this.Controls.Add(this.btn_AddColumn);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btn_MoveColumnDown);
            this.Controls.Add(this.btn_MoveColumnUp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lBox_Columns);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximumSize = new System.Drawing.Size(536, 800);
            this.MinimumSize = new System.Drawing.Size(536, 335);
            this.Name = "NewDatabaseForm";
            this.Text = "New Database";
            this.Load += new System.EventHandler(this.NewDatabaseForm_Load);
            this.grbBoxColumnDetails.ResumeLayout(false);
            this.grbBoxColumnDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lBox_Columns;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_MoveColumnUp;
        private System.Windows.Forms.Button btn_MoveColumnDown;
        private System.Windows.Forms.TextBox tBox_ColumnName;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.Label lbl_Type;
        private System.Windows.Forms.ComboBox cmBox_Type;
        private System.Windows.Forms.Label lbl_ValidationRule;
        private System.Windows.Forms.TextBox tBox_ValidationRule;
        private System.Windows.Forms.CheckBox chBox_Required;
        private System.Windows.Forms.CheckBox chBox_IncludeInReport;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btn_AddColumn;
        private System.Windows.Forms.Button btn_ChangeReportOrder;
        private System.Windows.Forms.TextBox tBox_DefaultValue;
        private System.Windows.Forms.Label lbl_DefaultValue;
        private System.Windows.Forms.Button btn_RemoveColumn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tBox_DatabaseName;
        private System.Windows.Forms.GroupBox grbBoxColumnDetails;
    }
}
