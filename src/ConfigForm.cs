/*
 * A dialog that shows the user-scoped settings in input controls and writes them back. The
 * constructor copies each setting into its control. OK copies every control back and saves to the
 * user settings store, while Cancel or Close leave the stored values untouched. Saved values are
 * not applied to the running main form; the message shown says they take effect from the next
 * start.
 */
using System;
using System.Windows.Forms;
using TcpTester.Properties;

namespace TcpTester
{
    public partial class ConfigForm : Form
    {
        #region "コンストラクタ"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigForm()
        {
            // InitializeComponent must run first, because the control fields are null until it
            // creates them.
            InitializeComponent();

            // 設定ファイル値を画面に反映する
            numAckTimeout.Value = Settings.Default.ESOCK_ACK_TIMEOUT;
            numUnlockTimeout.Value = Settings.Default.ESOCK_UNLOCK_TIMEOUT;
            numMaxClient.Value = Settings.Default.MAX_CLIENT_SOCKET;
            chkStartFormLoad.Checked = Settings.Default.IS_START_FORMLOAD;
            numMaxRow.Value = Settings.Default.MAX_ROW;
            numMaxColumn.Value = Settings.Default.MAX_COLUMN;
            chkMode3E.Checked = Settings.Default.IS_3E_MODE;
            chkIsLogOut.Checked = Settings.Default.IS_LOG_OUT;
            // NETWORK_NO is used as a list position, so a stored value outside the combo box's
            // item range makes this assignment throw.
            cboNetworkNo.SelectedIndex = Settings.Default.NETWORK_NO;


        }
        #endregion

        #region "イベント制御"
        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        /// <remarks>取り消しフラグをセットして、終了します。</remarks>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // フォームを閉じる
            this.Close();
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>フォーム上入力データを設定値に保存します。</remarks>
        private void cmdOK_Click(object sender, EventArgs e)
        {

            // The casts take the decimal values of the NumericUpDown controls. The controls' own
            // minimum and maximum bound what can be stored.
            Settings.Default.ESOCK_ACK_TIMEOUT = (int)numAckTimeout.Value;
            Settings.Default.ESOCK_UNLOCK_TIMEOUT = (int)numUnlockTimeout.Value;
            Settings.Default.MAX_CLIENT_SOCKET = (int)numMaxClient.Value;
            Settings.Default.IS_START_FORMLOAD = chkStartFormLoad.Checked;
            Settings.Default.MAX_ROW = (int)numMaxRow.Value;
            Settings.Default.MAX_COLUMN = (int)numMaxColumn.Value;
            Settings.Default.IS_3E_MODE = chkMode3E.Checked;
            Settings.Default.IS_LOG_OUT = chkIsLogOut.Checked;
            // The selected position is stored, not the item text, so NETWORK_NO is an index into
            // the combo box list, or -1 when nothing is selected.
            Settings.Default.NETWORK_NO = cboNetworkNo.SelectedIndex;


            // Save writes the user-scoped values to disk; without it, the changes last only for
            // this run.
            Settings.Default.Save();

            MessageBox.Show("各設定値は、次回起動時から有効となります。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // フォームを閉じる
            this.Close();
        }

        /// <summary>
        /// フォームをクローズします。いわゆるキャンセル扱いです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // フォームを閉じる
            this.Close();
        }

        #endregion
    }
}
