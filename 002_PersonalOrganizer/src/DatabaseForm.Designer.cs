namespace PersonalOrganizer
{
    partial class DatabaseForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dataGridView1 = new RecordGridView();
            this.lblRecords = new System.Windows.Forms.Label();
            this.splitContainerBig = new System.Windows.Forms.SplitContainer();
            this.splitContainerSmall = new System.Windows.Forms.SplitContainer();
            this.btnGoToFirstRecord = new System.Windows.Forms.Button();
            this.btnGoToLastRecord = new System.Windows.Forms.Button();
            this.btnGoToPreviousRecord = new System.Windows.Forms.Button();
            this.btnGoToNextRecord = new System.Windows.Forms.Button();
            this.pictureControl1 = new PictureControl();
            this.memoControl1 = new MemoControl();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.splitContainerBig.Panel1.SuspendLayout();
            this.splitContainerBig.Panel2.SuspendLayout();
            this.splitContainerBig.SuspendLayout();
            this.splitContainerSmall.Panel1.SuspendLayout();
            this.splitContainerSmall.Panel2.SuspendLayout();
            this.splitContainerSmall.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(2, 3);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(638, 322);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            // 
            // lblRecords
            // 
            this.lblRecords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecords.Location = new System.Drawing.Point(123, 327);
            this.lblRecords.Name = "lblRecords";
            this.lblRecords.Size = new System.Drawing.Size(468, 23);
            this.lblRecords.TabIndex = 5;
            this.lblRecords.Text = "Record 0 of 0";
            // 
            // splitContainerBig
            // 
            this.splitContainerBig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerBig.Location = new System.Drawing.Point(-1, 3);
            this.splitContainerBig.Name = "splitContainerBig";
            this.splitContainerBig.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerBig.Panel1
            // 
            this.splitContainerBig.Panel1.Controls.Add(this.splitContainerSmall);
            this.splitContainerBig.Panel1MinSize = 135;
            // 
            // splitContainerBig.Panel2
            // 
            this.splitContainerBig.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainerBig.Panel2.Controls.Add(this.lblRecords);
            this.splitContainerBig.Panel2.Controls.Add(this.btnGoToFirstRecord);
            this.splitContainerBig.Panel2.Controls.Add(this.btnGoToLastRecord);
            this.splitContainerBig.Panel2.Controls.Add(this.btnGoToPreviousRecord);
            this.splitContainerBig.Panel2.Controls.Add(this.btnGoToNextRecord);
            this.splitContainerBig.Panel2MinSize = 135;
            this.splitContainerBig.Size = new System.Drawing.Size(643, 513);
            this.splitContainerBig.SplitterDistance = 156;
            this.splitContainerBig.TabIndex = 6;
            // 
            // splitContainerSmall
            // 
            this.splitContainerSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerSmall.Location = new System.Drawing.Point(0, -1);
            this.splitContainerSmall.Name = "splitContainerSmall";
            // 
            // splitContainerSmall.Panel1
            // 
            this.splitContainerSmall.Panel1.Controls.Add(this.pictureControl1);
            this.splitContainerSmall.Panel1MinSize = 200;
            // 
            // splitContainerSmall.Panel2
            // 
            this.splitContainerSmall.Panel2.Controls.Add(this.memoControl1);
            this.splitContainerSmall.Panel2MinSize = 100;
            this.splitContainerSmall.Size = new System.Drawing.Size(644, 158);
            this.splitContainerSmall.SplitterDistance = 321;
            this.splitContainerSmall.TabIndex = 2;
            // 
            // btnGoToFirstRecord
            // 
            this.btnGoToFirstRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGoToFirstRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGoToFirstRecord.Image = global::PersonalOrganizer.Properties.Resources.first;
            this.btnGoToFirstRecord.Location = new System.Drawing.Point(3, 327);
            this.btnGoToFirstRecord.Name = "btnGoToFirstRecord";
            this.btnGoToFirstRecord.Size = new System.Drawing.Size(24, 23);
            this.btnGoToFirstRecord.TabIndex = 1;
            this.btnGoToFirstRecord.UseVisualStyleBackColor = true;
            this.btnGoToFirstRecord.Click += new System.EventHandler(this.btnGoToFirstRecord_Click);
            // 
            // btnGoToLastRecord
            // 
            this.btnGoToLastRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGoToLastRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGoToLastRecord.Image = global::PersonalOrganizer.Properties.Resources.last;
            this.btnGoToLastRecord.Location = new System.Drawing.Point(93, 327);
            this.btnGoToLastRecord.Name = "btnGoToLastRecord";
            this.btnGoToLastRecord.Size = new System.Drawing.Size(24, 23);
            this.btnGoToLastRecord.TabIndex = 4;
            this.btnGoToLastRecord.UseVisualStyleBackColor = true;
            this.btnGoToLastRecord.Click += new System.EventHandler(this.btnGoToLastRecord_Click);
            // 
            // btnGoToPreviousRecord
            // 
            this.btnGoToPreviousRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGoToPreviousRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGoToPreviousRecord.Image = global::PersonalOrganizer.Properties.Resources.previous;
            this.btnGoToPreviousRecord.Location = new System.Drawing.Point(33, 327);
            this.btnGoToPreviousRecord.Name = "btnGoToPreviousRecord";
            this.btnGoToPreviousRecord.Size = new System.Drawing.Size(24, 23);
            this.btnGoToPreviousRecord.TabIndex = 2;
            this.btnGoToPreviousRecord.UseVisualStyleBackColor = true;
            this.btnGoToPreviousRecord.Click += new System.EventHandler(this.btnGoToPreviousRecord_Click);
            // 
            // btnGoToNextRecord
            // 
            this.btnGoToNextRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGoToNextRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGoToNextRecord.Image = global::PersonalOrganizer.Properties.Resources.next;
            this.btnGoToNextRecord.Location = new System.Drawing.Point(63, 327);
            this.btnGoToNextRecord.Name = "btnGoToNextRecord";
            this.btnGoToNextRecord.Size = new System.Drawing.Size(24, 23);
            this.btnGoToNextRecord.TabIndex = 3;
            this.btnGoToNextRecord.UseVisualStyleBackColor = true;
            this.btnGoToNextRecord.Click += new System.EventHandler(this.btnGoToNextRecord_Click);
            // 
            // pictureControl1
            // 
            this.pictureControl1.CellCoordinates = new System.Drawing.Point(-1, -1);
            this.pictureControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureControl1.HeaderText = "Picture";
            this.pictureControl1.Location = new System.Drawing.Point(0, 0);
            this.pictureControl1.MinimumSize = new System.Drawing.Size(5, 5);
            this.pictureControl1.Name = "pictureControl1";
            this.pictureControl1.Size = new System.Drawing.Size(321, 158);
            this.pictureControl1.TabIndex = 0;
            this.pictureControl1.OnCellCoordinatesChange += new CellCoordinatesChagedHandler(this.pictureControl1_OnCellCoordinatesChange);
            this.pictureControl1.OnPictureChange += new PictureChangedHandler(this.pictureControl1_OnPictureChange);
            // 
            // memoControl1
            // 
            this.memoControl1.CellCoordinates = new System.Drawing.Point(0, 0);
            this.memoControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoControl1.Enabled = false;
            this.memoControl1.HeaderText = "Memo";
            this.memoControl1.Location = new System.Drawing.Point(0, 0);
            this.memoControl1.Name = "memoControl1";
            this.memoControl1.RecordId = 0;
            this.memoControl1.Size = new System.Drawing.Size(319, 158);
            this.memoControl1.TabIndex = 1;
            this.memoControl1.OnCellCoordinatesChange += new CellCoordinatesChagedHandler(this.memoControl1_OnCellCoordinatesChange);
            this.memoControl1.OnMemoChange += new MemoChangedHandler(this.memoControl1_OnMemoChange);
            // 
            // DatabaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 516);
            this.Controls.Add(this.splitContainerBig);
            this.MinimumSize = new System.Drawing.Size(544, 330);
            this.Name = "DatabaseForm";
            this.ShowIcon = false;
            this.Text = "DatabaseForm2";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DatabaseForm_FormClosed);
            this.Activated += new System.EventHandler(this.DatabaseForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DatabaseForm_FormClosing);
            this.Load += new System.EventHandler(this.DatabaseForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.splitContainerBig.Panel1.ResumeLayout(false);
            this.splitContainerBig.Panel2.ResumeLayout(false);
            this.splitContainerBig.ResumeLayout(false);
            this.splitContainerSmall.Panel1.ResumeLayout(false);
            this.splitContainerSmall.Panel2.ResumeLayout(false);
            this.splitContainerSmall.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnGoToFirstRecord;
        private System.Windows.Forms.Button btnGoToPreviousRecord;
        private System.Windows.Forms.Button btnGoToNextRecord;
        private System.Windows.Forms.Button btnGoToLastRecord;
        private System.Windows.Forms.Label lblRecords;
        private System.Windows.Forms.SplitContainer splitContainerBig;
        private MemoControl memoControl1;
        private PictureControl pictureControl1;
        private System.Windows.Forms.SplitContainer splitContainerSmall;
    }
}
