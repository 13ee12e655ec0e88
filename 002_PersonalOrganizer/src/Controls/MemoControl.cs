using System;
using System.Drawing;
using System.Windows.Forms;

namespace PersonalOrganizer
{
    /// <summary>
    /// Shows and edits the memo text of one grid cell.
    /// </summary>
    public partial class MemoControl : CellControl
    {
        private int recordId;

        /// <summary>
        /// While true, TextChanged from the box is a programmatic load and raises no event.
        /// </summary>
        private bool loadingText;

        /// <summary>
        /// Raised when the user edits the memo text.
        /// </summary>
        public event MemoChangedHandler OnMemoChange;

        public MemoControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Text of the header label at the top of the control.
        /// </summary>
        public string HeaderText
        {
            get { return lblHeader.Text; }
            set { lblHeader.Text = value; }
        }

        /// <summary>
        /// Id of the record shown; only stored.
        /// </summary>
        public int RecordId
        {
            get { return recordId; }
            set { recordId = value; }
        }

        /// <summary>
        /// The memo text. Setting it does not raise OnMemoChange.
        /// </summary>
        public override string Text
        {
            get
            {
                if (tBoxMemo == null)
                    return "";
                return tBoxMemo.Text;
            }
            set
            {
                if (tBoxMemo == null)
                    return;
                loadingText = true;
                try
                {
                    tBoxMemo.Text = value;
                }
                finally
                {
                    loadingText = false;
                }
            }
        }

        /// <summary>
        /// Empties the box without raising OnMemoChange.
        /// </summary>
        public void Clear()
        {
            loadingText = true;
            try
            {
                tBoxMemo.Clear();
            }
            finally
            {
                loadingText = false;
            }
        }

        private void tBoxMemo_TextChanged(object sender, EventArgs e)
        {
            if (loadingText)
                return;

            if (OnMemoChange != null)
                OnMemoChange(this, new MemoChangedEventArgs());
        }
    }
}
