using System;
using System.Drawing;
using System.Windows.Forms;

namespace PersonalOrganizer
{
    /// <summary>
    /// Shows the picture of one grid cell and lets the user load a new one from a file.
    /// </summary>
    public partial class PictureControl : CellControl
    {

        /// <summary>
        /// Raised when the user loads a picture through the Load Picture button.
        /// </summary>
        public event PictureChangedHandler OnPictureChange;

        public PictureControl()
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
        /// Shows an image without raising any event.
        /// </summary>
        public void LoadImage(Image image)
        {
            pictureBox.Image = image;
        }

        /// <summary>
        /// Empties the picture box without raising any event.
        /// </summary>
        public void Clear()
        {
            pictureBox.Image = null;
        }

        private void btnLoadPicture_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openDialog = new OpenFileDialog())
            {
                openDialog.Title = "Load Picture";
                openDialog.Filter = "Image Files (*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.tif;*.tiff)|*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.tif;*.tiff|All Files (*.*)|*.*";
                if (openDialog.ShowDialog(this) != DialogResult.OK)
                    return;

                Bitmap newImage;
                try
                {
                    // The file's image is copied into a new bitmap so the file is not kept locked.
                    using (Image fileImage = Image.FromFile(openDialog.FileName))
                    {
                        newImage = new Bitmap(fileImage);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to load the picture " + openDialog.FileName + ".", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                pictureBox.Image = newImage;
                if (OnPictureChange != null)
                    OnPictureChange(this, new PictureChangedEventArgs(newImage));
            }
        }
    }
}
