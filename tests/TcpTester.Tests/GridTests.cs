/*
 * Exercises the main window's grid, where column 0 holds ASCII text and each later column holds
 * one byte in hex, with the two views kept in step. It also covers paste, Delete and Ctrl+arrow
 * keys, which are sent straight to the grid's KeyDown handler.
 */
using System.Windows.Forms;
using Xunit;

namespace TcpTester.Tests
{
    public class GridTests
    {
        /// <summary>
        /// Collects the values of the first count cells of one row, so a whole row can be compared
        /// at once.
        /// </summary>
        static object[] Row(DataGridView grid, int row, int count)
        {
            object[] values = new object[count];
            for (int i = 0; i < count; i++) values[i] = grid.Rows[row].Cells[i].Value;
            return values;
        }

        [Fact]
        public void AsciiAndHexEditsConvertEachOtherAndBadHexIsEmptied()
        {
            using (TcpTester form = Ui.NewWindow())
            {
                DataGridView grid = Ui.Get<DataGridView>(form, "dgvList");
                // The grid reports a failed commit, such as a stack overflow, as a data error.
                System.Exception error = null;
                grid.DataError += (s, e) => error = e.Exception;
                Ui.Type(form, 0, 0, "AB");
                Assert.Null(error);
                // Typing "AB" fills hex cells 1 and 2 with 41 and 42, and cell 3 stays null.
                Assert.Equal(new object[] { "AB", "41", "42", null }, Row(grid, 0, 4));

                Ui.Type(form, 1, 1, "61");
                Assert.Equal("a", grid.Rows[1].Cells[0].Value);

                // Text that is not hex is replaced by an empty string rather than kept.
                Ui.Type(form, 1, 2, "zz");
                Assert.Equal("", grid.Rows[1].Cells[2].Value);
            }
        }

        [Fact]
        public void PasteDeleteAndCtrlArrowsWorkOnTheGrid()
        {
            using (TcpTester form = Ui.NewWindow())
            {
                DataGridView grid = Ui.Get<DataGridView>(form, "dgvList");
                grid.CurrentCell = grid.Rows[0].Cells[1];
                // Dash, colon and space all separate bytes. The line break moves the rest to the
                // next row, starting in the same column as the paste.
                Clipboard.SetText("41-42:43 44\r\n45");
                Ui.Raise(form, "dgvList_KeyDown", new KeyEventArgs(Keys.Control | Keys.V));
                Assert.Equal(new object[] { "ABCD", "41", "42", "43", "44", null }, Row(grid, 0, 6));
                Assert.Equal(new object[] { "E", "45", null }, Row(grid, 1, 3));

                grid.CurrentCell = grid.Rows[0].Cells[2];
                Ui.Raise(form, "dgvList_KeyDown", new KeyEventArgs(Keys.Control | Keys.Right));
                // From column 2 the test expects a stop at column 5, the last filled cell of row
                // 0.
                Assert.Equal(5, grid.CurrentCell.ColumnIndex);
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Ui.Raise(form, "dgvList_KeyDown", new KeyEventArgs(Keys.Control | Keys.Down));
                Assert.Equal(2, grid.CurrentCell.RowIndex);

                grid.ClearSelection();
                grid.Rows[0].Cells[3].Selected = true;
                grid.Rows[0].Cells[4].Selected = true;
                Ui.Raise(form, "dgvList_KeyDown", new KeyEventArgs(Keys.Delete));
                // Only the selected cells 3 and 4 are cleared, and cells 1 and 2 keep their bytes.
                Assert.Equal(new object[] { "41", "42", null, null }, new[] { grid.Rows[0].Cells[1].Value, grid.Rows[0].Cells[2].Value, grid.Rows[0].Cells[3].Value, grid.Rows[0].Cells[4].Value });
            }
        }
    }
}
