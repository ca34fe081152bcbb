/*
 * Drives the settings dialog opened by the main window's cmdConfig button. The dialog must show
 * the stored settings, OK must save the edits and show a single notice, and Cancel must save
 * nothing. Saved values are checked after Settings.Default.Reload and, for the row count, through
 * a fresh window.
 */
using System.Windows.Forms;
using TcpTester.Properties;
using Xunit;

namespace TcpTester.Tests
{
    public class ConfigFormTests
    {
        [Fact]
        public void OkSavesTheChangedValuesForTheNextWindow()
        {
            using (TcpTester form = Ui.NewWindow())
            {
                // These are set before the click so that the values the dialog loads can be
                // compared with them.
                Settings.Default.ESOCK_ACK_TIMEOUT = 3000;
                Settings.Default.IS_3E_MODE = true;
                Settings.Default.NETWORK_NO = 2;
                decimal shownTimeout = 0;
                bool shown3E = false;
                int shownNetwork = -1;
                var messages = Ui.WithDialogs(() => Ui.Get<Button>(form, "cmdConfig").PerformClick(), dialog =>
                {
                    shownTimeout = Ui.Get<NumericUpDown>(dialog, "numAckTimeout").Value;
                    shown3E = Ui.Get<CheckBox>(dialog, "chkMode3E").Checked;
                    shownNetwork = Ui.Get<ComboBox>(dialog, "cboNetworkNo").SelectedIndex;
                    Ui.Get<NumericUpDown>(dialog, "numMaxRow").Value = 20;
                    Ui.Get<CheckBox>(dialog, "chkIsLogOut").Checked = true;
                    Ui.Get<Button>(dialog, "cmdOK").PerformClick();
                });
                Assert.Equal(3000, shownTimeout);
                Assert.True(shown3E);
                Assert.Equal(2, shownNetwork);
                Assert.Equal(new[] { "各設定値は、次回起動時から有効となります。" }, messages);
            }
            // Reload drops the in-memory values, so only what OK actually saved remains.
            Settings.Default.Reload();
            Assert.Equal(20, Settings.Default.MAX_ROW);
            Assert.True(Settings.Default.IS_LOG_OUT);
            Assert.Equal(3000, Settings.Default.ESOCK_ACK_TIMEOUT);
            using (TcpTester next = new TcpTester())
            {
                // The new window takes its row count from the saved MAX_ROW of 20.
                Assert.Equal(20, Ui.Get<DataGridView>(next, "dgvList").RowCount);
            }
        }

        [Fact]
        public void CancelSavesNothing()
        {
            using (TcpTester form = Ui.NewWindow())
            {
                Ui.WithDialogs(() => Ui.Get<Button>(form, "cmdConfig").PerformClick(), dialog =>
                {
                    Ui.Get<NumericUpDown>(dialog, "numMaxRow").Value = 20;
                    Ui.Get<Button>(dialog, "cmdCancel").PerformClick();
                });
            }
            // The dialog showed 20, but Cancel must leave the stored MAX_ROW at 100.
            Settings.Default.Reload();
            Assert.Equal(100, Settings.Default.MAX_ROW);
        }
    }
}
