/*
 * Fills a translucent yellow overlay over a control, or over one cell when it is a DataGridView,
 * to mark it busy. PaintBusy(false) invalidates the control so that its normal repaint erases the
 * overlay. The Graphics is taken from the handle once, in the constructor.
 */
using System.Windows.Forms;
using System.Drawing;

namespace SuperSpellCheckerLibrary
{
	public class CustomPainter : NativeWindow
	{
		int columnIndex;
        System.Windows.Forms.Control parentControl;
		int rowIndex;
		Graphics controlGraphics;
		public CustomPainter(System.Windows.Forms.Control control, int rowIndex, int columnIndex)
		{
			parentControl = control;
			controlGraphics = Graphics.FromHwnd(control.Handle);
			this.rowIndex = rowIndex;
			this.columnIndex = columnIndex;
		}

		public void PaintBusy(bool busy)
		{
            if (!busy)
            {
                parentControl.Invalidate();
                return;
            }

            // Only the exact type name matches, so a class derived from DataGridView gets the
            // whole display rectangle.
            Rectangle paintingBounds =
                parentControl.GetType().Name != "DataGridView" ?
                parentControl.DisplayRectangle :
                ((DataGridView)parentControl).GetCellDisplayRectangle(columnIndex, rowIndex, true);

            using (SolidBrush brush = new SolidBrush(Color.FromArgb(100, Color.Yellow)))
                controlGraphics.FillRectangle(brush, paintingBounds);
		}
	}
}
