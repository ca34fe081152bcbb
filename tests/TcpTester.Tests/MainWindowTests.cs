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
                Assert.Equal(100, grid.RowCount);
                Assert.Equal(101, grid.ColumnCount);
                Assert.Contains("127.0.0.1", Ui.Get<ComboBox>(form, "cboIP").Text);
                Assert.True(Ui.Get<RadioButton>(form, "optMode2").Checked);
                Assert.True(Ui.Get<Button>(form, "cmdConnect").Enabled);
                Assert.False(Ui.Get<Button>(form, "cmdStart").Enabled);
            }
        }
    }
}
