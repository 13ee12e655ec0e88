using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ciDatabase;

namespace PersonalOrganizer.Sub_Forms
{
    public partial class PrintPreviewForm : Form
    {
        private Database database;

        // The rows to print and the next one to print. Both are set again in BeginPrint, so the
        // preview and a later print each start from the first row.
        private List<DataRow> printRows = new List<DataRow>();
        private List<Column> printColumns = new List<Column>();
        private int rowCursor;
        private int pageNumber;
        private int pageCount;

        // True while the Print button sends the document to the printer on Mono.
        private bool printingOnMono;

        private Font titleFont = new Font("Arial", 14F, FontStyle.Bold);
        private Font headerFont = new Font("Arial", 10F, FontStyle.Bold);
        private Font rowFont = new Font("Arial", 10F);

        public PrintPreviewForm(Database db)
        {
            InitializeComponent();
            database = db;
            this.Text = "Print Preview - " + db.DatabaseName;
            printDocument.DocumentName = db.DatabaseName;
        }

        private void PrintPreviewForm_Load(object sender, EventArgs e)
        {
            // Printing on Mono needs an installed printer even for the preview, so without one
            // the preview is left empty instead of failing while it paints.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                tsLbl_Page.Text = "No printers are installed.";
                tsBtnPrint.Enabled = false;
                tsBtnPrevious.Enabled = false;
                tsBtnNext.Enabled = false;
                return;
            }
            printPreviewControl.Document = printDocument;
        }

        /// <summary>
        /// The columns that are printed, in print order: those included in the report, except
        /// picture and memo columns, sorted by PrintPosition.
        /// </summary>
        private List<Column> reportColumns()
        {
            return database.Columns
                .Where(c => c.IncludeInReport
                    && c.ColumnType != Column.DataType.Picture
                    && c.ColumnType != Column.DataType.Memo)
                .OrderBy(c => c.PrintPosition)
                .ToList();
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            printColumns = reportColumns();
            printRows = database.Table.Rows.Cast<DataRow>()
                .Where(r => r.RowState != DataRowState.Deleted)
                .ToList();
            rowCursor = 0;
            pageNumber = 0;
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (!printingOnMono)
            {
                e.HasMorePages = drawPage(e.Graphics, e.MarginBounds);
                return;
            }

            // Mono's printer graphics misplace text, so on Mono the page is drawn on a bitmap
            // (at twice the page's 1/100 inch units) and the bitmap is printed instead.
            using (Bitmap page = new Bitmap(e.PageBounds.Width * 2, e.PageBounds.Height * 2))
            {
                page.SetResolution(100F, 100F);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    g.ScaleTransform(2F, 2F);
                    e.HasMorePages = drawPage(g, e.MarginBounds);
                }
                e.Graphics.DrawImage(page, e.PageBounds);
            }
        }

        /// <summary>
        /// Draws the title, the header row and as many rows as fit from the row cursor on, in
        /// 1/100 inch units. Returns true while rows are left for another page.
        /// </summary>
        private bool drawPage(Graphics g, Rectangle bounds)
        {
            pageNumber++;
            float y = bounds.Top;

            // Title
            g.DrawString(database.DatabaseName, titleFont, Brushes.Black, bounds.Left, y);
            y += titleFont.GetHeight(100F) + 10;

            if (printColumns.Count == 0)
            {
                g.DrawString("No columns are included in the report.", rowFont, Brushes.Black, bounds.Left, y);
                return false;
            }

            float columnWidth = (float)bounds.Width / printColumns.Count;
            float rowHeight = rowFont.GetHeight(100F) + 8;
            float headerHeight = headerFont.GetHeight(100F) + 4;

            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.LineAlignment = StringAlignment.Center;

            // Header row with the column names
            for (int i = 0; i < printColumns.Count; i++)
            {
                RectangleF cell = new RectangleF(bounds.Left + i * columnWidth, y, columnWidth - 4, headerHeight);
                g.DrawString(printColumns[i].Name, headerFont, Brushes.Black, cell, format);
            }
            y += headerHeight;
            g.DrawLine(Pens.Black, bounds.Left, y, bounds.Right, y);
            y += 2;

            // As many rows as fit; always at least one so that every page moves the cursor on.
            int printedOnPage = 0;
            while (rowCursor < printRows.Count && (printedOnPage == 0 || y + rowHeight <= bounds.Bottom))
            {
                DataRow row = printRows[rowCursor];
                for (int i = 0; i < printColumns.Count; i++)
                {
                    int tableIndex = database.Columns.IndexOf(printColumns[i]);
                    string text = Convert.ToString(row[tableIndex]);
                    RectangleF cell = new RectangleF(bounds.Left + i * columnWidth, y, columnWidth - 4, rowHeight);
                    g.DrawString(text, rowFont, Brushes.Black, cell, format);
                }
                y += rowHeight;
                rowCursor++;
                printedOnPage++;
            }

            format.Dispose();
            return rowCursor < printRows.Count;
        }

        private void printDocument_EndPrint(object sender, PrintEventArgs e)
        {
            pageCount = pageNumber;
            if (this.IsHandleCreated)
                this.BeginInvoke(new MethodInvoker(showPageNumber));
        }

        private void showPageNumber()
        {
            tsLbl_Page.Text = "Page " + (printPreviewControl.StartPage + 1) + " of " + pageCount;
        }

        private void tsBtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                printingOnMono = Type.GetType("Mono.Runtime") != null;
                // Mono's preview control leaves its preview controller on the document, which
                // would only make preview pages again.
                printDocument.PrintController = new StandardPrintController();
                printDocument.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to print: " + ex.Message, "Print",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                printingOnMono = false;
            }
        }

        private void tsBtnPrevious_Click(object sender, EventArgs e)
        {
            if (printPreviewControl.StartPage > 0)
                printPreviewControl.StartPage--;
            showPageNumber();
        }

        private void tsBtnNext_Click(object sender, EventArgs e)
        {
            if (printPreviewControl.StartPage < pageCount - 1)
                printPreviewControl.StartPage++;
            showPageNumber();
        }

        private void tsBtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
