/*
 * Holds a grid size as a row count and a column count; both can be changed after construction and
 * are kept without range checks.
 */
namespace SpectrumViewerSpace
{
    public class GalacticImagesLayout
    {
        private int rowsNumber;
        private int columnsNumber;

        public int RowsNumber
        {
            get { return rowsNumber; }
            set { rowsNumber = value; }
        }

        public int ColumnsNumber
        {
            get { return columnsNumber; }
            set { columnsNumber = value; }
        }

        /// <summary>
        /// Arguments map to rows, then columns.
        /// </summary>
        public GalacticImagesLayout(int rows, int columns)
        {
            this.rowsNumber = rows;
            this.columnsNumber = columns;
        }
    }
}
