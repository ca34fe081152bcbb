/*
 * Checks the main window's startup state and the status clear button. It also checks that closing
 * saves the port, the address, the mode and the grid contents, and that a new window loads them
 * and starts the server again.
 */
using System;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using TcpTester.Properties;
using Xunit;

namespace TcpTester.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void OpensWithTheGridTheInterfacesAndClientMode()
        {
            using (TcpTester form = Ui.NewWindow())
            {
                DataGridView grid = Ui.Get<DataGridView>(form, "dgvList");
                // 100 rows and 101 columns means the ASCII column plus 100 hex columns.
                Assert.Equal(100, grid.RowCount);
                Assert.Equal(101, grid.ColumnCount);
                Assert.Contains("127.0.0.1", Ui.Get<ComboBox>(form, "cboIP").Text);
                // Client mode is the default, so connecting is offered and starting a server is
                // not.
                Assert.True(Ui.Get<RadioButton>(form, "optMode2").Checked);
                Assert.True(Ui.Get<Button>(form, "cmdConnect").Enabled);
                Assert.False(Ui.Get<Button>(form, "cmdStart").Enabled);
            }
        }

        [Fact]
        public void ClearEmptiesTheStatusBox()
        {
            using (TcpTester form = Ui.NewWindow())
            {
                // Connecting puts text in the status box, which gives the clear button something
                // to empty.
                Ui.Get<Button>(form, "cmdConnect").PerformClick();
                Assert.NotEqual("", Ui.Status(form));
                Ui.Get<Button>(form, "cmdStatusClear").PerformClick();
                Assert.Equal("", Ui.Status(form));
            }
        }

        [Fact]
        public void ClosingSavesTheStateAndTheNextWindowRestoresAndRestartsTheServer()
        {
            // Three hex columns, so that row 0 fills its row and row 1 does not.
            TcpTester form = Ui.NewWindow(3);
            Ui.Get<RadioButton>(form, "optMode1").Checked = true;
            Ui.Get<NumericUpDown>(form, "numPort").Value = 18207;
            Ui.Get<TextBox>(form, "txtIP").Text = "127.0.0.2";
            // With three hex columns, "ABC" fills row 0 completely and "D" uses one cell of row 1.
            Ui.TypeRow(form, 0, "ABC");
            Ui.TypeRow(form, 1, "D");
            Ui.Get<Button>(form, "cmdStart").PerformClick();
            // Closing writes the state. The form is not disposed here.
            form.Close();
            // The listener would close with the process.
            ((Socket)typeof(TcpTester).GetField("soc", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Close();

            // This rereads the saved settings so the new window sees what Close stored.
            Settings.Default.Reload();
            using (TcpTester next = new TcpTester())
            {
                Assert.Equal(18207, Ui.Get<NumericUpDown>(next, "numPort").Value);
                Assert.Equal("127.0.0.2", Ui.Get<TextBox>(next, "txtIP").Text);
                Assert.True(Ui.Get<RadioButton>(next, "optMode1").Checked);
                DataGridView grid = Ui.Get<DataGridView>(next, "dgvList");
                // The grid indexer is [column, row], so these are row 0's four cells, row 1's
                // first three cells and row 2's ASCII cell.
                Assert.Equal(new object[] { "ABC", "41", "42", "43", "D", "44", null, null },
                    new[] { grid[0, 0].Value, grid[1, 0].Value, grid[2, 0].Value, grid[3, 0].Value, grid[0, 1].Value, grid[1, 1].Value, grid[2, 1].Value, grid[0, 2].Value });
                // The server was running at close, so the new window starts it again by itself.
                Assert.Contains("サービスを開始しました。", Ui.Status(next));
                Assert.True(Ui.Get<Button>(next, "cmdStop").Enabled);
                // Stopping releases port 18207.
                Ui.Get<Button>(next, "cmdStop").PerformClick();
            }
        }
    }
}
