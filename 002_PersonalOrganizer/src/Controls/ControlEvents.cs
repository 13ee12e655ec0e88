using System;
using System.Drawing;
using System.Windows.Forms;

namespace PersonalOrganizer
{
    /// <summary>
    /// Raised by the picture and memo controls when the grid cell they point at changes.
    /// </summary>
    public delegate void CellCoordinatesChagedHandler(object sender, CellCoordinatesChagedEventArgs e);

    /// <summary>
    /// Raised by the picture control when the user loads a new picture.
    /// </summary>
    public delegate void PictureChangedHandler(object sender, PictureChangedEventArgs e);

    /// <summary>
    /// Raised by the memo control when the user edits the text.
    /// </summary>
    public delegate void MemoChangedHandler(object sender, MemoChangedEventArgs e);

    public class CellCoordinatesChagedEventArgs : EventArgs
    {
        private Point oldCellCoordinates;
        private Point newCellCoordinates;

        public CellCoordinatesChagedEventArgs(Point oldCoordinates, Point newCoordinates)
        {
            oldCellCoordinates = oldCoordinates;
            newCellCoordinates = newCoordinates;
        }

        public Point OldCellCoordinates
        {
            get { return oldCellCoordinates; }
        }

        public Point NewCellCoordinates
        {
            get { return newCellCoordinates; }
        }
    }

    public class PictureChangedEventArgs : EventArgs
    {
        private Image newImage;

        public PictureChangedEventArgs(Image newImage)
        {
            this.newImage = newImage;
        }

        public Image NewImage
        {
            get { return newImage; }
        }
    }

    public class MemoChangedEventArgs : EventArgs
    {
        public MemoChangedEventArgs()
        {
        }
    }

    /// <summary>
    /// The base of the picture and memo controls: the grid cell that the control shows.
    /// </summary>
    public class CellControl : UserControl
    {
        private Point cellCoordinates = new Point(-1, -1);

        /// <summary>
        /// Raised when CellCoordinates is set to a different point.
        /// </summary>
        public event CellCoordinatesChagedHandler OnCellCoordinatesChange;

        /// <summary>
        /// Column (X) and row (Y) of the grid cell this control shows. Setting a different point
        /// raises OnCellCoordinatesChange; setting the same point does nothing.
        /// </summary>
        public Point CellCoordinates
        {
            get { return cellCoordinates; }
            set
            {
                if (cellCoordinates == value)
                    return;

                Point oldCoordinates = cellCoordinates;
                cellCoordinates = value;
                if (OnCellCoordinatesChange != null)
                    OnCellCoordinatesChange(this, new CellCoordinatesChagedEventArgs(oldCoordinates, value));
            }
        }
    }
}
