/*
 * The main window of a TCP test tool. It runs either as a server listening on a chosen local
 * address, or as a client connecting to a typed IPv4 address, and it sends and logs raw bytes.
 * Outgoing data lives in a grid: column 0 is an ASCII view, columns 1 onward hold one hex byte
 * each, and CellValueChanged and pasteData rewrite either side when the other changes. Socket
 * callbacks run on worker threads, so every UI change, send and client-slot update goes through
 * execRootThread, which re-enters itself on the UI thread through Invoke. Each send takes the
 * current row's bytes and moves the current cell down one row, so successive sends and server
 * replies walk down the grid. On close, the grid, mode, port, interface and running state are
 * saved to user settings, and the constructor restores them.
 */
using log4net;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using TcpTester.Properties;

namespace TcpTester
{
    public class TcpTester : Form
    {
        /// <summary>
        /// Every status message passed to AddLogString is also written through this logger at Debug
        /// level.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region "クラス変数"
        /// <summary>待ち受けソケット</summary>
        private Socket soc;
        /// <summary>クライアント通信ソケット</summary>
        private Socket[] soc_Cli;
        /// <summary>最大クライアントソケット数</summary>
        private int iMaxClientSocket = 0;
        /// <summary>選択肢データ</summary>
        private DataTable dtCbo = null;
        /// <summary>Unicode変換停止フラグ</summary>
        private bool isStopEncoding;

        private System.ComponentModel.IContainer components = null;

        private Label label2;
        private Button cmdStart;
        private TextBox txtStatus;
        private NumericUpDown numPort;
        private Label label5;
        private Button cmdStop;
        private DataGridView dgvList;
        private Label label4;
        private GroupBox gpbParam;
        private Label label1;
        private Label label6;
        private Label label7;
        private ComboBox cboIP;
        private Button cmdConfig;
        private Button cmdStatusClear;
        private Button cmdSend;
        private CheckBox chkIsMultiConnect;
        private TextBox txtIP;
        private Label label3;
        private Panel pnlMode;
        private RadioButton optMode2;
        private RadioButton optMode1;
        private Button cmdConnect;
        private GroupBox groupBox1;
        private Button cmdOpenLog;
        /// <summary>
        /// コールバックアクションコードリスト
        /// </summary>
        public enum CallbackAction
        {
            /// <summary>テキスト表示関数</summary>
            AddLogString = 0,
            /// <summary>クライアントソケット更新関数</summary>
            ClientSocketManagement,
            ///<summary>メッセージ送信関数</summary>
            SendMessageToClient,
            ///<summary>操作ロック関数</summary>
            EnableOperate
        }

        /// <summary>
        /// ルートスレッド実行用デリゲート
        /// </summary>
        private delegate void SetCallBack(CallbackAction actCode, Socket soc, string msg);
        #endregion
        #region "コンストラクタ/ディストラクタ"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>コンフィグファイル、現在の稼動状況など初期値をフォームへ反映させます。</remarks>
        public TcpTester()
        {
            // InitializeComponent must come first, because every step below uses the controls it
            // creates.
            InitializeComponent();

            // At this point neither mode button is checked, so operate takes its client branch.
            // The optMode_CheckedChanged call further down sets the buttons again for the restored
            // mode.
            execRootThread(CallbackAction.EnableOperate, null, "False");

            // iNo stays -1 unless the saved IF_NUMBER is a valid index into ips. An out-of-range
            // saved value therefore leaves the combo box selection as data binding set it.
            int iNo = -1;
            IPAddress[] ips;

            // 現在コンピューターに設定されているIPアドレス配列を取得
            ips = Dns.GetHostAddresses(Dns.GetHostName());

            // IF指定のコンボボックスのデータソースを編集
            try
            {
                dtCbo = new DataTable();
                // Each row pairs an address's text with its index in ips. The Index column is the
                // SelectedValue that start_Server and FormClosing read back as an int.
                dtCbo.Columns.Add("Address", System.Type.GetType("System.String"));
                dtCbo.Columns.Add("Index", System.Type.GetType("System.Int32"));

                for (int i = 0; i < ips.Length; i++)
                {
                    if (i == Settings.Default.IF_NUMBER) iNo = i;
                    // The row index equals the position in ips. start_Server queries the host
                    // addresses again and uses the same index, so the selection maps to the same
                    // address only while the host's address order is unchanged.
                    dtCbo.Rows.Add(new object[] { ips[i].ToString(), i });
                }

                cboIP.DataSource = dtCbo;
                cboIP.ValueMember = "Index";
                cboIP.DisplayMember = "Address";

                // Selecting by value picks the row whose Index column matches the saved number.
                if (iNo != -1) cboIP.SelectedValue = iNo;

            }
            catch
            {
                // Any failure while building the list shows this warning and then asks the form to
                // close.
                MessageBox.Show("このコンピュータに、IPインタフェースが見つかりません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }


            // RTVアレンジ
            try
            {
                // The grid size comes from settings. Column 0 is the ASCII view, so each row holds
                // MAX_COLUMN bytes; for example, 100 gives 101 columns.
                dgvList.RowCount = Settings.Default.MAX_ROW;
                dgvList.ColumnCount = Settings.Default.MAX_COLUMN + 1; // ASCII文字列用に+1
                dgvList.Columns[0].Width = 200;
                dgvList.Columns[0].HeaderText = "ASCII文字列";

                // Hex columns are headed 1 to MAX_COLUMN, so a header number is the byte's 1-based
                // position in the row.
                for (int i = 1; i < dgvList.ColumnCount; i++)
                {
                    dgvList.Columns[i].Width = 35;
                    dgvList.Columns[i].HeaderText = i.ToString();
                }
                dgvList.CurrentCell = dgvList.Rows[0].Cells[0];

            }
            catch
            {
                MessageBox.Show("コンフィグファイル上の、最大行数・最大列数の指定が大きすぎます。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }
            // The current cell is left in column 1, the first hex column, because pasteData writes
            // from the current cell and the saved data is pasted next.
            dgvList.CurrentCell = dgvList.Rows[0].Cells[1];

            //入力制御系アレンジ
            numPort.Value = Settings.Default.TCP_PORT;

            //クライアントソケット配列を生成
            iMaxClientSocket = Settings.Default.MAX_CLIENT_SOCKET;

            // 接続先IPアドレス復元
            txtIP.Text = Settings.Default.CONNECT_IP_ADDRESS;

            // データ領域の初期値が設定されていれば、バイナリ変換して格納
            pasteData(Settings.Default.RESULT_DATA);

            // 動作モード復元
            if (Settings.Default.IS_SERVER_MODE)
            {
                optMode1.Checked = true;
            }
            else
            {
                optMode2.Checked = true;
            }
            // This is called directly because only optMode1 has CheckedChanged wired. Checking
            // optMode2 from an unchecked start never changes optMode1, so the client layout would
            // otherwise not be applied.
            this.optMode_CheckedChanged(this, new EventArgs());

            //クライアント配列数の初期化
            soc_Cli = new Socket[iMaxClientSocket];

            // 唐突に開始している場合
            try
            {
                // IS_START_FORMLOAD is saved at close as whether Stop was enabled, so a session
                // that was running starts its mode again on launch. soc_Cli was created just
                // above, because an accepted client is stored in it. Any exception here is
                // swallowed.
                if (Settings.Default.IS_START_FORMLOAD)
                {
                    if (optMode1.Checked)
                    {
                        start_Server();
                    }
                    else
                    {
                        connect();
                    }
                }
            }
            catch
            {

            }
            isStopEncoding = false;

        }

        #endregion
        #region "イベント制御"

        #region "フォームイベント"

        /// <summary>
        /// モード切替時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void optMode_CheckedChanged(object sender, EventArgs e)
        {
            // Server mode hides the client address panel and Connect. Client mode shows them and
            // disables Start, so only one start action is offered at a time.
            if (optMode1.Checked)
            {
                cmdStart.Enabled = true;
                cmdConnect.Enabled = false;
                cmdConnect.Visible = false;
                pnlMode.Visible = false;
            }
            else
            {
                cmdStart.Enabled = false;
                cmdConnect.Enabled = true;
                cmdConnect.Visible = true;
                pnlMode.Visible = true;
            }
        }

        /// <summary>
        /// サーバ起動ボタンをクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>サーバソケット側のスタートを行います。</remarks>
        private void cmdStart_Click(object sender, EventArgs e)
        {
            // In multi-connect server mode Send is disabled, since cmdSend_Click has no single
            // client to send to.
            cmdSend.Enabled = !chkIsMultiConnect.Checked;
            // サーバ起動
            start_Server();
        }

        /// <summary>
        /// クライアント接続ボタンをクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdConnect_Click(object sender, EventArgs e)
        {
            // A client always has its one send target, so the Send button is enabled on each
            // connect, even after a multi-connect server run turned it off.
            cmdSend.Enabled = true;
            // サーバへ接続する
            connect();
        }

        /// <summary>
        /// ソケット停止イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdStop_Click(object sender, System.EventArgs e)
        {
            // サーバとして動作している場合
            if (optMode1.Checked)
            {
                // すべての子供をお返しする
                if (soc_Cli != null)
                {
                    // All client slots are closed before the listener, so their pending receives
                    // complete and end in rec_Data.
                    for (int i = 0; i < soc_Cli.Length; i++)
                    {
                        if (soc_Cli[i] != null) soc_Cli[i].Close();
                    }
                }

                // 待受ソケットを閉じる
                soc.Close();
                execRootThread(CallbackAction.EnableOperate, null, "False");
                execRootThread(CallbackAction.AddLogString, null, "サービスを停止しました。");
            }
            else
            {
                // In client mode soc is the connected socket itself, not a listener.
                if (soc != null) soc.Close();
                execRootThread(CallbackAction.AddLogString, null, "接続を切断しました。");
            }
            // Runs in both modes, so the client branch also returns the buttons to the stopped
            // state.
            execRootThread(CallbackAction.EnableOperate, null, "False");
        }

        /// <summary>
        /// フォームをクローズした時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TcpTester_FormClosing(object sender, FormClosingEventArgs e)
        {
            string sData = "";

            // 前回値として残すデータを退避させる
            for (int iRow = 0; iRow < dgvList.RowCount; iRow++)
            {
                // Saving stops at the first row whose ASCII cell is empty. Each saved row is its
                // hex cells joined by tabs up to the first empty cell or the last column, then
                // CRLF, e.g. "41\t42\t\r\n".
                if (dgvList.Rows[iRow].Cells[0].Value == null) break;   // 中身が空ならおしまい
                for (int iColumn = 1; iColumn < dgvList.ColumnCount; iColumn++)
                {
                    if (dgvList.Rows[iRow].Cells[iColumn].Value != null)
                    {
                        sData += dgvList.Rows[iRow].Cells[iColumn].Value.ToString() + "\t";
                    }
                    else
                    {
                        break;
                    }
                }
                // Every saved row ends with CRLF. When the constructor restores RESULT_DATA,
                // pasteData turns each line back into one grid row.
                sData += "\r\n";
            }

            // 設定値を退避させる
            Settings.Default.TCP_PORT = (int)(numPort.Value);
            // The Index column of dtCbo is stored, so the next start reselects the same position
            // in the address list.
            Settings.Default.IF_NUMBER = (int)(cboIP.SelectedValue);
            Settings.Default.RESULT_DATA = sData;
            // Stop is enabled only while a server or connection is running, so this records
            // whether to start again on the next launch.
            Settings.Default.IS_START_FORMLOAD = cmdStop.Enabled;
            Settings.Default.CONNECT_IP_ADDRESS = txtIP.Text;
            Settings.Default.IS_SERVER_MODE = optMode1.Checked;

            // 設定値を保存する
            Settings.Default.Save();
        }

        /// <summary>
        /// スプレッド行方向の番号を描きます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only row-header cells of data rows are drawn here (column index -1, row 0 or above);
            // every other cell keeps the default painting.
            if ((e.ColumnIndex < 0) && (e.RowIndex >= 0))
            {

                e.Paint(e.ClipBounds, DataGridViewPaintParts.All); //基底を描く
                Rectangle rect = e.CellBounds;

                //TextRenderer.DrawTextで行番号を描く。DataGridViewCellの内容を描くCompositeMethodで
                //使われている描画方法。DataGridViewCellが作られるタイミングであり用意された
                //Graphics描画先が無いため、このようなことをしている。
                rect.Inflate(-2, -2);
                // Row numbers are 1-based: row index 0 is labelled "1".
                TextRenderer.DrawText(e.Graphics,
                (e.RowIndex + 1).ToString(),
                e.CellStyle.Font, rect, e.CellStyle.ForeColor,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                // Setting Handled stops the grid from painting the header again over the number.
                e.Handled = true;
            }
        }

        /// <summary>
        /// データグリッド上で入力された内容を、文字コードへ変換します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvList_KeyDown(object sender, KeyEventArgs e)
        {
            //Ctrl+Vへのフックを作る
            if (e.Control && e.KeyCode == Keys.V)
            {
                //メモリから取得
                pasteData(Clipboard.GetText());

            }
            // DEL
            if (e.KeyCode == Keys.Delete)
            {
                // 選択セルの空文字化
                for (int i = 0; i < dgvList.SelectedCells.Count; i++)
                {
                    // Each cleared cell raises CellValueChanged. A cleared hex cell returns early
                    // there without touching column 0, and a cleared ASCII cell also clears column
                    // 1.
                    dgvList.SelectedCells[i].Value = null;
                }
            }

            //コントロールキー＋右矢印
            if (e.Control && e.KeyCode == Keys.Right)
            {
                // The search starts at the current column, so if the current cell is already empty
                // the cell does not move.
                int iIndex = dgvList.CurrentCell.ColumnIndex;

                for (; iIndex < dgvList.ColumnCount; iIndex++)
                {
                    // 最初の空データの場所を特定
                    if (dgvList.Rows[dgvList.CurrentCell.RowIndex].Cells[iIndex].Value == null)
                    {
                        break;
                    }
                    if (dgvList.Rows[dgvList.CurrentCell.RowIndex].Cells[iIndex].Value.ToString().Length == 0)
                    {
                        break;
                    }
                }
                // When no empty cell is found, the search stops at the last column instead of
                // running past the end.
                if (iIndex >= dgvList.ColumnCount)
                {
                    iIndex = dgvList.ColumnCount - 1;
                }
                dgvList.CurrentCell = dgvList.Rows[dgvList.CurrentCell.RowIndex].Cells[iIndex];
                // SuppressKeyPress keeps the key from reaching the grid's own handling, which
                // would move the cell again.
                e.SuppressKeyPress = true;

            }
            //コントロールキー＋下矢印
            if (e.Control && e.KeyCode == Keys.Down)
            {
                // The search runs down column 0, the ASCII view, and stops at the first row whose
                // ASCII cell is null or empty.
                int iIndex = dgvList.CurrentCell.RowIndex;

                for (; iIndex < dgvList.RowCount; iIndex++)
                {
                    // 最初の空データの場所を特定
                    if (dgvList.Rows[iIndex].Cells[0].Value == null)
                    {
                        break;
                    }
                    if (dgvList.Rows[iIndex].Cells[0].Value.ToString().Length == 0)
                    {
                        break;
                    }
                }
                // When every row below is filled, the cell stops on the last row.
                if (iIndex >= dgvList.RowCount)
                {
                    iIndex = dgvList.RowCount - 1;
                }
                dgvList.CurrentCell = dgvList.Rows[iIndex].Cells[dgvList.CurrentCell.ColumnIndex];
                e.SuppressKeyPress = true;

            }
        }
        /// <summary>
        /// データグリッド値変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>データグリッド上で内容を変更したときに呼ばれ、変更した内容の変換を行います。具体的には、Ascii⇔HEXの思考回路になっており、Ascii編集時はHEX値を、HEX編集時はAsciiを再計算して各列を埋めていきます。</remarks>
        private void dgvList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //見出し行、見出し列を触っている場合は処理しない
            if (e.RowIndex <= -1 || e.ColumnIndex <= -1)
            {
                return;
            }

            // Ascii側を変更したイベントの場合
            if (e.ColumnIndex == 0)
            {
                // Returns when the change came from this handler's own writes or from the hex
                // side's update, which breaks the ASCII-to-hex-to-ASCII loop.
                if (this.isStopEncoding)
                {
                    return;
                }

                // pasteData writes starting at the current cell, so the current cell is moved to
                // column 1 of the edited row first. pasteData then moves it down a row. Moving it
                // ends an edit still in progress, which commits this cell again and raises this
                // event once more, so the flag is set around the move.
                this.isStopEncoding = true;
                dgvList.CurrentCell = dgvList.Rows[e.RowIndex].Cells[e.ColumnIndex + 1];
                this.isStopEncoding = false;

                // Ascii値からHEX値へ変換
                if (dgvList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                {
                    // Example: typing "AB" gives bytes 41 42 and hex text "41 42". pasteData
                    // splits that on the space, writes "41" and "42" into columns 1 and 2 of this
                    // row, clears column 3, and moves the current cell to the next row.
                    byte[] bRet = ByteArrayUtil.GetByteArrayByAsciiStr(dgvList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                    // The flag is held during the paste, so writing each hex cell does not rebuild
                    // column 0 from a partly filled row.
                    this.isStopEncoding = true;
                    // An empty string gives no bytes, so nothing is pasted and the existing hex
                    // cells remain.
                    if (bRet.Length > 0)
                    {
                        this.pasteData(ByteArrayUtil.GetHexStrByByteArray(bRet, 0, bRet.Length - 1));
                    }
                    this.isStopEncoding = false;
                }
                else
                {
                    // A cleared ASCII cell clears only column 1. That is enough, because every
                    // scan of a row stops at the first empty hex cell.
                    dgvList.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = null;
                }
                return;
            }

            // HEX文字のチェック
            if (dgvList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
            {
                return;
            }
            string sTemp = dgvList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

            try
            {
                // Text that Convert.ToInt16 cannot read as base 16 is replaced by an empty string,
                // which the scans below treat as the end of the row's data.
                Convert.ToInt16(sTemp, 16);
            }
            catch
            {
                dgvList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
            }

            // This check comes after validation, so pasted hex is still validated while column 0
            // updates are suppressed.
            if (this.isStopEncoding)
            {
                return;
            }

            // Bytes are taken from column 1 up to the first null or blank cell, or to the last column.
            // For example, cells "41", "42", "" give two bytes. A value of 1 means the row has no bytes.
            int iFreeIndex = dgvList.ColumnCount;
            int iRow = dgvList.CurrentCell.RowIndex;

            // データが入っている最後のセルの番号を取得
            for (int i = 1; i < dgvList.ColumnCount; i++)
            {
                if (dgvList.Rows[iRow].Cells[i].Value == null)
                {
                    iFreeIndex = i;
                    break;
                }
                if (dgvList.Rows[iRow].Cells[i].Value.ToString().Trim().Length == 0)
                {
                    iFreeIndex = i;
                    break;
                }
            }
            // A count of 1 means column 1 is empty, so column 0 is left unchanged.
            if (iFreeIndex != 1)
            {
                byte[] bRet = new byte[iFreeIndex - 1];
                // 情報を転記する
                for (int i = 1; i < iFreeIndex; i++)
                {
                    // Values above FF, such as "1FF", pass the Int16 check above but parse to 0
                    // here.
                    bRet[i - 1] = ByteArrayUtil.GetByteByHexStr(dgvList.Rows[iRow].Cells[i].Value.ToString().Trim());
                }

                // The flag stops the column 0 write below from being encoded back into the hex
                // cells.
                this.isStopEncoding = true;

                // 計算した値を左ペインASCII文字列に反映
                dgvList.Rows[e.RowIndex].Cells[0].Value = ByteArrayUtil.GetAsciiStrByByteArray(bRet);

                this.isStopEncoding = false;

            }

        }
        #endregion

        #region "ボタンイベント"
        /// <summary>
        /// 設定画面ボタンをクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>設定画面を立ち上げます。</remarks>
        private void cmdConfig_Click(object sender, EventArgs e)
        {
            // This form reads the settings it uses only in its constructor, so changes saved in
            // the dialog apply from the next start.
            ConfigForm f = new ConfigForm();


            // 設定画面を表示
            f.ShowDialog();

        }

        private void cmdStatusClear_Click(object sender, EventArgs e)
        {
            txtStatus.Text = "";
        }

        private void cmdSend_Click(object sender, EventArgs e)
        {
            if (optMode1.Checked)
            {
                // 応答モード時の処理
                if (chkIsMultiConnect.Checked)
                {
                    MessageBox.Show("複数接続を受付する際は、送信先が不明なためデータ送信機能が利用できません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // In single-connect server mode the one client sits in slot 0.
                    // ClientSocketManagement takes the first empty or disconnected slot, and the
                    // listener accepts only one client at a time.
                    if (soc_Cli[0] == null)
                    {
                        MessageBox.Show("クライアントが接続されていません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        if (!soc_Cli[0].Connected)
                        {
                            MessageBox.Show("クライアントが接続されていません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    // The send goes through execRootThread. On this UI-thread path it runs at once
                    // and reads the grid directly.
                    execRootThread(CallbackAction.SendMessageToClient, soc_Cli[0], null);
                }
            }
            else
            {
                // クライアントモード時の処理
                if (soc == null)
                {
                    MessageBox.Show("サーバに接続されていません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    if (!soc.Connected)
                    {
                        MessageBox.Show("サーバに接続されていません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // In client mode soc is the connected socket, so the same send path is used with
                // it as the target.
                execRootThread(CallbackAction.SendMessageToClient, soc, null);
            }
        }

        /// <summary>
        /// 全ログファイル起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdOpenLog_Click(object sender, EventArgs e)
        {
            try
            {
                String sPath = System.IO.Directory.GetCurrentDirectory();
                // Opens the log file from the current working directory with its associated
                // program. A missing file or a missing association shows the exception's message.
                System.Diagnostics.Process.Start(sPath + @"\TcpTesterLog.txt");

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        #endregion
        #endregion
        #region "以降、ソケット関連関数＆コールバック(ルート実行)関数"

        #region "ソケット関連関数"
        /// <summary>
        /// サーバスタート
        /// </summary>
        private void start_Server()
        {
            //待受ソケットの生成
            IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName());

            // The address list is fetched again here, so the selected index is checked against the
            // current count; with three addresses, indexes 0 to 2 are valid.
            if (ips.Length <= (int)cboIP.SelectedValue)
            {
                MessageBox.Show("I/F番号が、システムで認識している数を超えています。指定し直して下さい。" + "\r\n" + "I/F番号の範囲は、0 ～" + (ips.Length - 1) + " までです。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            IPEndPoint iep = new IPEndPoint(ips[(int)cboIP.SelectedValue], (int)(numPort.Value));
            soc = null;
            // The socket's address family follows the chosen address, so an IPv6 entry in the list
            // binds as IPv6.
            soc = new Socket(iep.Address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

            // アドレスとポートの紐付け
            try
            {
                // A failed Bind, for example on a port already in use, leaves soc null and the
                // form in its stopped state.
                soc.Bind(iep);
            }
            catch
            {
                MessageBox.Show("リッスン開始に失敗しました。指定ポートが使用中の可能性があります。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                iep = null;
                soc = null;
                return;
            }
            soc.Listen(1000);   //下手に大きすぎると、このスレッド終了時にAccessViolation例外発生※小さいと同時接続数が減少すので、注意！

            //非同期ソケットスタート
            // 第２引数にオブジェクトを渡してあげれば、コールバックに行ってもそれが規定値として入っている
            soc.BeginAccept(new AsyncCallback(rec_Connect), soc);
            // The buttons switch to running only after the accept is posted, so the Bind failure
            // path returns with the form still stopped.
            execRootThread(CallbackAction.EnableOperate, null, "True");
            execRootThread(CallbackAction.AddLogString, null, "IPアドレス：" + ips[(int)cboIP.SelectedValue].ToString() + " で、サービスを開始しました。");

        }

        /// <summary>
        /// サーバへ接続します
        /// </summary>
        private void connect()
        {
            // check_input fills these four bytes in place. IPAddress built from a 4-byte array is
            // an IPv4 address.
            byte[] bIp = new byte[4];

            if (!check_input(bIp))
            {
                return;
            }

            try
            {
                IPAddress ip = new IPAddress(bIp);
                IPEndPoint iep = new IPEndPoint(ip, (int)numPort.Value);
                // Client mode supports IPv4 only, which matches the four-part check in
                // check_input.
                soc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // Connect blocks the UI thread until it succeeds or fails. Any failure goes to the
                // catch below and leaves the form stopped.
                soc.Connect(iep);

                ClientSoc _ClientSoc = new ClientSoc(soc);
                // The same rec_Data callback as the server side is used, so received data is
                // logged the same way in both modes.
                soc.BeginReceive(_ClientSoc.ReceiveBuffer, 0, _ClientSoc.ReceiveBuffer.Length, SocketFlags.None, new AsyncCallback(rec_Data), _ClientSoc);
                execRootThread(CallbackAction.EnableOperate, null, "True");
                execRootThread(CallbackAction.AddLogString, null, "ホスト：" + txtIP.Text + " へ接続しました。");
            }
            catch
            {
                // After a failed Connect, soc still holds the unconnected socket. cmdSend_Click
                // checks Connected and refuses to send.
                execRootThread(CallbackAction.EnableOperate, null, "False");
                execRootThread(CallbackAction.AddLogString, null, "ホスト：" + txtIP.Text + " への、接続に失敗しました。");
            }


        }

        /// <summary>
        /// 接続先のＩＰをチェック
        /// </summary>
        /// <param name="bIp"></param>
        private bool check_input(byte[] bIp)
        {
            // サーバのIPを分解して取得
            txtIP.Text = txtIP.Text.Replace(" ", "").Replace("　", "");
            // Half-width and full-width spaces were removed just above, and the cleaned text was
            // written back to the box before it is split.
            string sIp = txtIP.Text;
            string[] sSpIp = sIp.Split('.');
            int[] iSpIp = new int[4];

            // サイズチェック。IPアドレスが4桁以上か
            if (sSpIp.Length != 4)
            {
                MessageBox.Show("設定１タブ、「MC IPアドレス」項目は、「.」(小数点)で区切った４つの数値を入力して下さい。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            for (int i = 0; i < 4; i++)
            {
                // int.TryParse accepts a sign and values above 255. The cast below keeps only the
                // low byte, so "256" becomes 0 and "-1" becomes 255.
                if (!int.TryParse(sSpIp[i], out iSpIp[i]))
                {
                    MessageBox.Show("IPアドレスの書式が不正です。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                bIp[i] = (byte)(iSpIp[i]);
            }

            return true;
        }

        /// <summary>
        /// 待ち受けコールバック関数
        /// </summary>
        /// <param name="ar"></param>
        /// <remarks>引数は、非同期遷移する元の情報です。今回はソケットという規定投与値が入っているため、それを元にStart_Serverで生成した、サーバーソケットを特定します。その後緊急チェックを実施、問題が無ければ、Accept(クライアント情報のセット)を行うAcceptを実行し、非同期状態でいつまでも受信開始命令を下し続けます。</remarks>
        private void rec_Connect(System.IAsyncResult ar)
        {
            // コールバックに渡した値が入っているため、それを
            // 元にサーバーソケットを特定します
            Socket ServerSoc = (Socket)(ar.AsyncState);

            // ACCEPT処理にやってきたクライアント情報をセットします
            // いわゆる専用回線の取得です
            Socket soc_acc;

            // 緊急処理チェック(サーバ閉命令を回避する)
            try
            {
            	// ACCEPT
                soc_acc = ServerSoc.EndAccept(ar);
                ClientSoc _ClientSoc = new ClientSoc(soc_acc);

            	// データ受信開始（非同期・受信データサイズ判定）
                soc_acc.BeginReceive(_ClientSoc.ReceiveBuffer, 0, _ClientSoc.ReceiveBuffer.Length, SocketFlags.None, new AsyncCallback(rec_Data), _ClientSoc);
            }
            catch
            {

                // EndAccept throws when the listener was closed while the accept was pending, as
                // Stop does. The callback then ends without logging or posting another accept.
                return;
            }


            // 接続ログ用の情報(接続時刻、接続先情報)
            execRootThread(CallbackAction.AddLogString, null, "ホスト： " + ((IPEndPoint)(soc_acc.RemoteEndPoint)).Address.ToString() + "からの接続を受付けました。");

            // クライアントソケットの入れ物にプッシュ(ここで自分の入れ物とソケットと紐付く)
            execRootThread(CallbackAction.ClientSocketManagement, soc_acc, null);

            // 非同期にするか
            if (chkIsMultiConnect.Checked)
            {
                // Multi-connect posts the next accept from inside this callback, so the listener
                // keeps taking clients until it is closed.
                ServerSoc.BeginAccept(new AsyncCallback(rec_Connect), ServerSoc);
            }
            else
            {
                // Single-connect closes the listener after one client. rec_Data starts the server
                // again when that client disconnects.
                ServerSoc.Close();
            }
        }

        /// <summary>
        /// 受信データ書き込み (非同期)
        /// </summary>
        /// <param name="ar"></param>
        /// <remarks>受信したデータをログに出力し、サーバモード時は応答を行います。</remarks>
        private void rec_Data(System.IAsyncResult ar)
        {
            // コールバックに渡した値が入っているため、それを
            // 元にクライアントスレッドのインスタンスを特定します
            ClientSoc _ClientSoc = (ClientSoc)(ar.AsyncState);
            // bRecData is set only when no more bytes are waiting after this chunk. A message
            // larger than the 1000-byte buffer, for example 1500 bytes, is gathered over two
            // callbacks and logged once as 1500 bytes.
            byte[] bRecData = null;

            // 受信データのバイトデータを格納
            int iSiz = 0;
            try
            {
                // EndReceive returns the number of bytes read; 0 means the peer closed its side.
                iSiz = _ClientSoc.Socket.EndReceive(ar);
            }
            catch (System.ObjectDisposedException e)
            {
                // ObjectDisposedException means this side already closed the socket, for example
                // by Stop or over the client limit. Nothing is logged and no new receive is
                // posted.
                return;
            }
            catch (System.Exception e)
            {
                // Any other receive error is handled the same way as a peer disconnect.
                iSiz = 0;
            }

            // クライアント切り離し時
            if (iSiz <= 0)
            {
                execRootThread(CallbackAction.AddLogString, null, "ホスト： " + ((IPEndPoint)(_ClientSoc.Socket.RemoteEndPoint)).Address.ToString() + "から切断されました。");
                _ClientSoc.Socket.Close();
                // With multi-connect the listener keeps running, so the server stays started.
                if (!(chkIsMultiConnect.Checked && optMode1.Checked))
                {
                    execRootThread(CallbackAction.EnableOperate, null, "False");
                }
                if (!chkIsMultiConnect.Checked && optMode1.Checked)
                {
                    // In single-connection mode the listener was closed at accept, so it is
                    // reopened here, on the UI thread, to take the next client.
                    this.Invoke(new MethodInvoker(start_Server));
                }
                return;
            }

            // 受信データサイズに合わせて、バイトデータをメモリストリームにセット
            _ClientSoc.ReceivedData.Write(_ClientSoc.ReceiveBuffer, 0, iSiz);
            // データがあるか
            if (_ClientSoc.Socket.Available == 0)
            {
                // 紐付けたクライアントソケット情報(ここに受診したバイナリデータが入っている)
                // をバイト配列に変換
                bRecData = _ClientSoc.ReceivedData.ToArray();

                // 後始末
                _ClientSoc.ReceivedData.Close();
                // A fresh stream is needed because the old one was closed just above, and the next
                // chunk starts a new message.
                _ClientSoc.ReceivedData = new MemoryStream();
            }

            // 何かしらデータを受診した場合
            if (bRecData != null)
            {
                execRootThread(CallbackAction.AddLogString, null,
                    "ホスト： " + ((IPEndPoint)(_ClientSoc.Socket.RemoteEndPoint)).Address.ToString() +
                    "から " + bRecData.Length.ToString() + "バイトのデータを受信しました。「" +
                    ByteArrayUtil.GetHexStrByByteArray(bRecData, 0, bRecData.Length - 1) + "」");
                // This is the ASCII view of the same bytes; bytes above 0x7F show as "?".
                execRootThread(CallbackAction.AddLogString, null, "受信文字列：" + ByteArrayUtil.GetAsciiStrByByteArray(bRecData));

                if (optMode1.Checked)
                {
                    // In server mode each complete message is answered with the grid's current
                    // row. Each reply also moves the current row down for the next one.
                    execRootThread(CallbackAction.SendMessageToClient, _ClientSoc.Socket, null);
                }
            }

            // サーバからのメッセージを受信開始
            try
            {
                // A new receive is posted after every chunk, so the callback chain continues until
                // the socket closes or an error occurs.
                _ClientSoc.Socket.BeginReceive(_ClientSoc.ReceiveBuffer, 0, _ClientSoc.ReceiveBuffer.Length, SocketFlags.None, new AsyncCallback(rec_Data), _ClientSoc);
            }
            catch // 緊急チェック
            {
                // If posting the next receive fails, the socket is closed and the disconnect is
                // logged.
                execRootThread(CallbackAction.AddLogString, null, "ホスト： " + ((IPEndPoint)(_ClientSoc.Socket.RemoteEndPoint)).Address.ToString() + "から切断されました。");
                _ClientSoc.Socket.Close();
                if (!(chkIsMultiConnect.Checked && optMode1.Checked))
                {
                    execRootThread(CallbackAction.EnableOperate, null, "False");
                }
            }

        }

        #endregion
        #region "コールバック(ルート実行)関数"

        /// <summary>
        /// スレッド別実行管理
        /// </summary>
        /// <param name="actCode"></param>
        /// <param name="soc_Local"></param>
        /// <param name="msg"></param>
        /// <remarks>画面操作系のイベントを、親スレッド側で動作させるための関数です。</remarks>
        private void execRootThread(CallbackAction actCode, Socket soc_Local, string msg)
        {
            // Calls from socket worker threads are marshalled here. Invoke waits until the UI
            // thread has run the action, so a worker's reply is sent before the worker posts its
            // next receive.
            if (this.InvokeRequired)
            {
                //InvokeRequiredがTrueの場合は別のスレッドからの呼び出し
                // クラスのインスタンス変数にて、管理しているフォーム上の処理を操作するためルートスレッドから
                // 同じメソッドを実行させる
                SetCallBack callback = new SetCallBack(execRootThread);
                this.Invoke(callback, new object[] { actCode, soc_Local, msg });
            }
            else
            {
                switch (actCode)
                {
                    case CallbackAction.AddLogString:
                        logger.Debug(msg);
                        // ログを画面上に書いていきます
                        // ログサイズを決める
                        string sLog = DateTime.Now.ToString() + "  :" + msg + "\r\n" + txtStatus.Text;
                        // The newest entry goes on top. Once the text exceeds MaxLength, the
                        // oldest part at the end is cut off.
                        if (sLog.Length > txtStatus.MaxLength)
                        {
                            sLog = sLog.Substring(0, txtStatus.MaxLength);
                        }
                        txtStatus.Text = sLog;
                        break;
                    case CallbackAction.ClientSocketManagement:

                        // 次のフリーなスレッドを特定する
                        int j = -1;
                        // Takes the first slot that is empty or whose socket is no longer
                        // connected, so a departed client's slot is reused. With MAX_CLIENT_SOCKET
                        // 2 and both slots connected, j stays -1.
                        for (int i = 0; i < iMaxClientSocket; i++)
                        {
                            if (soc_Cli[i] == null)
                            {
                                j = i;
                                break;
                            }
                            else if (!soc_Cli[i].Connected)
                            {
                                j = i;
                                break;
                            }
                        }

                        if (j != -1)
                        {
                            soc_Cli[j] = soc_Local;
                        }
                        else
                        {
                            // Over the limit, the new connection is closed at once, and the
                            // receive already posted for it in rec_Connect then ends.
                            soc_Local.Close();
                            this.execRootThread(CallbackAction.AddLogString, null, "クライアントソケットの割り当て最大数「" + iMaxClientSocket.ToString() + "」を超えました");
                        }

                        break;
                    // クライアントにメッセージを送信する場合
                    case CallbackAction.SendMessageToClient:

                        // A row with no empty cell takes every column.
                        int iFreeIndex = dgvList.ColumnCount;
                        // The row to send is the current cell's row, whichever column is selected.
                        int iRow = dgvList.CurrentCell.RowIndex;

                        // The last grid row is never sent, because after a send the current cell
                        // moves down one row and that row must exist.
                        if (iRow + 1 >= dgvList.RowCount)
                        {
                            execRootThread(CallbackAction.AddLogString, null, "スプレッドシートの最大行を超えました。これ以上データを送信できません。");
                            break;
                        }

                        // データが入っている最後のセルの番号を取得
                        for (int i = 1; i < dgvList.ColumnCount; i++)
                        {
                            if (dgvList.Rows[iRow].Cells[i].Value == null)
                            {
                                iFreeIndex = i;
                                break;
                            }
                            if (dgvList.Rows[iRow].Cells[i].Value.ToString().Trim().Length == 0)
                            {
                                iFreeIndex = i;
                                break;
                            }
                        }
                        // An empty column 1 means the row holds no bytes.
                        if (iFreeIndex == 1)
                        {
                            this.execRootThread(CallbackAction.AddLogString, null, "送信データがありません。");
                            break;
                        }

                        // Bytes come from columns 1 to iFreeIndex-1; cells "01", "02", "" give 2
                        // bytes.
                        byte[] bRet = new byte[iFreeIndex - 1];
                        // 情報を転記する
                        for (int i = 1; i < iFreeIndex; i++)
                        {
                            // Trim matches the emptiness test above. A cell that does not parse as
                            // one byte is sent as 0.
                            bRet[i - 1] = ByteArrayUtil.GetByteByHexStr(dgvList.Rows[iRow].Cells[i].Value.ToString().Trim());
                        }

                        // メッセージ送信
                        soc_Local.Send(bRet);
                        // The hex log uses an inclusive end of iFreeIndex-2, which is the index of
                        // the last byte in bRet.
                        this.execRootThread(CallbackAction.AddLogString, null,
                            "ホスト： " + ((IPEndPoint)(soc_Local.RemoteEndPoint)).Address.ToString() + "へ、" +
                            (iFreeIndex - 1).ToString() + "バイトのデータを送信しました。「" + ByteArrayUtil.GetHexStrByByteArray(bRet, 0, iFreeIndex - 2) + "」");
                        this.execRootThread(CallbackAction.AddLogString, null, "送信文字列：" + ByteArrayUtil.GetAsciiStrByByteArray(bRet));


                        // Moving to the next row means repeated sends and automatic server replies
                        // use one grid row per message, top to bottom.
                        iRow++;
                        dgvList.CurrentCell = dgvList.Rows[iRow].Cells[0]; // UP方向に弄るかもしれないので、HEX値側に移動

                        break;


                    // 操作可否の状態を切り替える場合
                    case CallbackAction.EnableOperate:
                        // The comparison ignores case, so the "True" and "False" strings from
                        // callers select running or stopped.
                        if (msg.ToLower() == "true")
                        {
                            this.operate(true);
                        }
                        else
                        {
                            this.operate(false);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// データグリッドへデータを貼り付けます
        /// </summary>
        /// <param name="sData"></param>
        private void pasteData(string sData)
        {
            // Data is written from the current cell, so callers place the current cell first.
            if (dgvList.CurrentCell == null) return;

            int iRow = dgvList.CurrentCell.RowIndex;
            int iColumn = dgvList.CurrentCell.ColumnIndex;
            //改行と[Tab]で区切られ文字列集合の形式にする
            string tempData = sData;
            // Null or empty input changes nothing.
            if (string.IsNullOrEmpty(tempData)) return;
            tempData = tempData.Replace("\r\n", "\n");    //Excelは\r\nだけど、他のデータソースを\nや\rを含むかもしれないので実行                
            tempData = tempData.Replace('\r', '\n');      //同上
            tempData.TrimEnd('\n');
            string[] lines = tempData.Split('\n');
            foreach (string txt in lines)
            {
                // Dashes, colons and spaces are treated like tabs, so "41-42", "41:42" and "41 42"
                // each fill two cells.
                string tabbedTxt = txt.Replace("-", "\t").Replace(":", "\t").Replace(" ", "\t");
                string[] lineVal = tabbedTxt.Split('\t');
                if (lineVal.Length == 1 && lineVal[0].Length == 0) // そのまま突っ込むとTrimEndしてないから最後に余分な行が増えるので除去
                {
                    //何もしない
                }
                else
                {
                    // Lines beyond the last grid row are dropped.
                    if (iRow < dgvList.RowCount)
                    {
                        DataGridViewRow row = this.dgvList.Rows[iRow];
                        // Values go rightward from the start column. Values past the last column
                        // are dropped, and an empty value clears its cell.
                        for (int i = iColumn; i < lineVal.Length + iColumn; i++)
                        {
                            if (i < dgvList.ColumnCount)
                            {
                                if (lineVal[i - iColumn].Length == 0)
                                {
                                    row.Cells[i].Value = null;
                                }
                                else
                                {
                                    // Each write raises CellValueChanged, which validates hex
                                    // cells and, unless isStopEncoding is set, rebuilds column 0
                                    // of the row.
                                    row.Cells[i].Value = lineVal[i - iColumn];
                                }
                            }
                        }

                        // 残りが存在するならNULL化しておく(貼り付け時は上書き仕様なので)
                        if ((lineVal.Length + iColumn) < dgvList.ColumnCount)
                        {
                            // Only the one cell after the pasted values is cleared. That is enough
                            // because every scan stops at the first empty cell, so older values
                            // further right are ignored.
                            row.Cells[lineVal.Length + iColumn].Value = null;
                        }

                        iRow += 1;
                        if (iRow < dgvList.RowCount)
                        {
                            // The current cell moves to column 1 of the next row, so the next
                            // line, the next paste and the next send start there.
                            this.dgvList.CurrentCell = this.dgvList.Rows[iRow].Cells[1];    //添付した先はHEX VALUE値
                        }

                    }
                }
            }
        }





        #endregion
        #endregion

        #region "Windows フォーム デザイナで生成されたコード "

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TcpTester));
            label2 = new Label();
            cmdStart = new Button();
            txtStatus = new TextBox();
            numPort = new NumericUpDown();
            label5 = new Label();
            cmdStop = new Button();
            dgvList = new DataGridView();
            label4 = new Label();
            gpbParam = new GroupBox();
            groupBox1 = new GroupBox();
            optMode1 = new RadioButton();
            optMode2 = new RadioButton();
            pnlMode = new Panel();
            label3 = new Label();
            txtIP = new TextBox();
            chkIsMultiConnect = new CheckBox();
            cboIP = new ComboBox();
            label1 = new Label();
            label6 = new Label();
            label7 = new Label();
            cmdConfig = new Button();
            cmdStatusClear = new Button();
            cmdSend = new Button();
            cmdConnect = new Button();
            cmdOpenLog = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.gpbParam.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new Point(9, 101);
            this.label2.Name = "label2";
            this.label2.Size = new Size(166, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "<<ステータス>>";
            // 
            // cmdStart
            // 
            this.cmdStart.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.cmdStart.Location = new Point(738, 6);
            this.cmdStart.Name = "cmdStart";
            this.cmdStart.Size = new Size(116, 35);
            this.cmdStart.TabIndex = 2;
            this.cmdStart.Text = "開 始";
            this.cmdStart.UseVisualStyleBackColor = true;
            this.cmdStart.Click += new EventHandler(this.cmdStart_Click);
            // 
            // txtStatus
            // 
            this.txtStatus.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtStatus.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.txtStatus.Location = new Point(12, 117);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.ScrollBars = ScrollBars.Vertical;
            this.txtStatus.Size = new Size(839, 137);
            this.txtStatus.TabIndex = 5;
            this.txtStatus.TabStop = false;
            // 
            // numPort
            // 
            this.numPort.Location = new Point(319, 68);
            this.numPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPort.Name = "numPort";
            this.numPort.Size = new Size(120, 23);
            this.numPort.TabIndex = 3;
            this.numPort.TextAlign = HorizontalAlignment.Right;
            this.numPort.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new Point(159, 69);
            this.label5.Name = "label5";
            this.label5.Size = new Size(154, 20);
            this.label5.TabIndex = 12;
            this.label5.Text = "リッスンポート：";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmdStop
            // 
            this.cmdStop.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.cmdStop.Location = new Point(738, 42);
            this.cmdStop.Name = "cmdStop";
            this.cmdStop.Size = new Size(116, 35);
            this.cmdStop.TabIndex = 2;
            this.cmdStop.Text = "停 止";
            this.cmdStop.UseVisualStyleBackColor = true;
            this.cmdStop.Click += new EventHandler(this.cmdStop_Click);
            // 
            // dgvList
            // 
            dataGridViewCellStyle1.BackColor = Color.PaleGoldenrod;
            this.dgvList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvList.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.dgvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvList.ImeMode = ImeMode.Disable;
            this.dgvList.Location = new Point(12, 295);
            this.dgvList.Name = "dgvList";
            this.dgvList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvList.RowTemplate.Height = 21;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvList.Size = new Size(842, 391);
            this.dgvList.TabIndex = 4;
            this.dgvList.CellValueChanged += new DataGridViewCellEventHandler(this.dgvList_CellValueChanged);
            this.dgvList.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgvList_CellPainting);
            this.dgvList.KeyDown += new KeyEventHandler(this.dgvList_KeyDown);
            // 
            // label4
            // 
            this.label4.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new Point(162, 19);
            this.label4.Name = "label4";
            this.label4.Size = new Size(151, 21);
            this.label4.TabIndex = 19;
            this.label4.Text = "待受IPアドレス：";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gpbParam
            // 
            this.gpbParam.Controls.Add(this.groupBox1);
            this.gpbParam.Controls.Add(this.pnlMode);
            this.gpbParam.Controls.Add(this.chkIsMultiConnect);
            this.gpbParam.Controls.Add(this.cboIP);
            this.gpbParam.Controls.Add(this.numPort);
            this.gpbParam.Controls.Add(this.label4);
            this.gpbParam.Controls.Add(this.label5);
            this.gpbParam.Location = new Point(12, -3);
            this.gpbParam.Name = "gpbParam";
            this.gpbParam.Size = new Size(720, 95);
            this.gpbParam.TabIndex = 0;
            this.gpbParam.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.optMode1);
            this.groupBox1.Controls.Add(this.optMode2);
            this.groupBox1.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.ForeColor = Color.LightCoral;
            this.groupBox1.Location = new Point(6, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(142, 70);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "動作モード";
            // 
            // optMode1
            // 
            this.optMode1.AutoSize = true;
            this.optMode1.ForeColor = Color.Black;
            this.optMode1.Location = new Point(12, 18);
            this.optMode1.Name = "optMode1";
            this.optMode1.Size = new Size(77, 20);
            this.optMode1.TabIndex = 0;
            this.optMode1.TabStop = true;
            this.optMode1.Text = "サーバ";
            this.optMode1.UseVisualStyleBackColor = true;
            this.optMode1.CheckedChanged += new EventHandler(this.optMode_CheckedChanged);
            // 
            // optMode2
            // 
            this.optMode2.AutoSize = true;
            this.optMode2.ForeColor = Color.Black;
            this.optMode2.Location = new Point(12, 44);
            this.optMode2.Name = "optMode2";
            this.optMode2.Size = new Size(128, 20);
            this.optMode2.TabIndex = 1;
            this.optMode2.TabStop = true;
            this.optMode2.Text = "クライアント";
            this.optMode2.UseVisualStyleBackColor = true;
            // 
            // pnlMode
            // 
            this.pnlMode.Controls.Add(this.label3);
            this.pnlMode.Controls.Add(this.txtIP);
            this.pnlMode.Location = new Point(145, 11);
            this.pnlMode.Name = "pnlMode";
            this.pnlMode.Size = new Size(572, 53);
            this.pnlMode.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new Point(6, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(163, 15);
            this.label3.TabIndex = 23;
            this.label3.Text = "接続先IPアドレス：";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtIP
            // 
            this.txtIP.ImeMode = ImeMode.Disable;
            this.txtIP.Location = new Point(174, 5);
            this.txtIP.MaxLength = 15;
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new Size(166, 23);
            this.txtIP.TabIndex = 0;
            // 
            // chkIsMultiConnect
            // 
            this.chkIsMultiConnect.AutoSize = true;
            this.chkIsMultiConnect.Location = new Point(319, 46);
            this.chkIsMultiConnect.Name = "chkIsMultiConnect";
            this.chkIsMultiConnect.Size = new Size(171, 20);
            this.chkIsMultiConnect.TabIndex = 2;
            this.chkIsMultiConnect.Text = "複数接続を許可する";
            this.chkIsMultiConnect.UseVisualStyleBackColor = true;
            // 
            // cboIP
            // 
            this.cboIP.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboIP.FormattingEnabled = true;
            this.cboIP.Location = new Point(319, 17);
            this.cboIP.Name = "cboIP";
            this.cboIP.Size = new Size(357, 24);
            this.cboIP.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new Point(9, 276);
            this.label1.Name = "label1";
            this.label1.Size = new Size(166, 17);
            this.label1.TabIndex = 26;
            this.label1.Text = "<<送信データ>>";
            // 
            // label6
            // 
            this.label6.Font = new Font("ＭＳ ゴシック", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new Point(138, 283);
            this.label6.Name = "label6";
            this.label6.Size = new Size(713, 11);
            this.label6.TabIndex = 27;
            this.label6.Text = "シート内のデータを手入力するときは、セルを選択して「F2」キーを押して下さい。";
            // 
            // label7
            // 
            this.label7.Font = new Font("ＭＳ ゴシック", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new Point(138, 271);
            this.label7.Name = "label7";
            this.label7.Size = new Size(713, 10);
            this.label7.TabIndex = 28;
            this.label7.Text = "エクセルで編集したデータを、「Ctrl + V」で貼り付けで下さい。";
            // 
            // cmdConfig
            // 
            this.cmdConfig.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.cmdConfig.Location = new Point(738, 78);
            this.cmdConfig.Name = "cmdConfig";
            this.cmdConfig.Size = new Size(116, 35);
            this.cmdConfig.TabIndex = 3;
            this.cmdConfig.Text = "設　定";
            this.cmdConfig.UseVisualStyleBackColor = true;
            this.cmdConfig.Click += new EventHandler(this.cmdConfig_Click);
            // 
            // cmdStatusClear
            // 
            this.cmdStatusClear.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.cmdStatusClear.Location = new Point(137, 93);
            this.cmdStatusClear.Name = "cmdStatusClear";
            this.cmdStatusClear.Size = new Size(79, 24);
            this.cmdStatusClear.TabIndex = 30;
            this.cmdStatusClear.TabStop = false;
            this.cmdStatusClear.Text = "クリア";
            this.cmdStatusClear.UseVisualStyleBackColor = true;
            this.cmdStatusClear.Click += new EventHandler(this.cmdStatusClear_Click);
            // 
            // cmdSend
            // 
            this.cmdSend.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.cmdSend.Location = new Point(738, 258);
            this.cmdSend.Name = "cmdSend";
            this.cmdSend.Size = new Size(116, 35);
            this.cmdSend.TabIndex = 5;
            this.cmdSend.Text = "送　信";
            this.cmdSend.UseVisualStyleBackColor = true;
            this.cmdSend.Click += new EventHandler(this.cmdSend_Click);
            // 
            // cmdConnect
            // 
            this.cmdConnect.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.cmdConnect.Location = new Point(738, 6);
            this.cmdConnect.Name = "cmdConnect";
            this.cmdConnect.Size = new Size(116, 35);
            this.cmdConnect.TabIndex = 1;
            this.cmdConnect.Text = "接 続";
            this.cmdConnect.UseVisualStyleBackColor = true;
            this.cmdConnect.Click += new EventHandler(this.cmdConnect_Click);
            // 
            // cmdOpenLog
            // 
            this.cmdOpenLog.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.cmdOpenLog.Location = new Point(218, 93);
            this.cmdOpenLog.Name = "cmdOpenLog";
            this.cmdOpenLog.Size = new Size(79, 24);
            this.cmdOpenLog.TabIndex = 33;
            this.cmdOpenLog.TabStop = false;
            this.cmdOpenLog.Text = "全ログ";
            this.cmdOpenLog.UseVisualStyleBackColor = true;
            this.cmdOpenLog.Click += new EventHandler(this.cmdOpenLog_Click);
            // 
            // TcpTester
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(866, 697);
            this.Controls.Add(this.cmdOpenLog);
            this.Controls.Add(this.cmdConnect);
            this.Controls.Add(this.cmdSend);
            this.Controls.Add(this.cmdStatusClear);
            this.Controls.Add(this.cmdConfig);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.gpbParam);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.cmdStop);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.cmdStart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.Name = "TcpTester";
            this.Text = "TCP テスター";
            this.FormClosing += new FormClosingEventHandler(this.TcpTester_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.gpbParam.ResumeLayout(false);
            this.gpbParam.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlMode.ResumeLayout(false);
            this.pnlMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// 動作状態を切り替えます
        /// </summary>
        /// <param name="bStarted"></param>
        /// <remarks>非同期ソケットスタートとストップで、各状態、各操作ボタンを切り替えます。</remarks>
        private void operate(bool bStarted)
        {

            // gpbParam holds the mode, address, port and multi-connect controls, so they are
            // locked while a socket is running.
            gpbParam.Enabled = !bStarted;
            chkIsMultiConnect.Enabled = !bStarted;
            // Stop's enabled state also serves as the running flag that FormClosing saves as
            // IS_START_FORMLOAD.
            cmdStop.Enabled = bStarted;
            if (optMode1.Checked)
            {
                // operate enables at most the start button of the current mode and keeps the other
                // mode's button disabled.
                cmdStart.Enabled = !bStarted;
                cmdConnect.Enabled = false;
            }
            else
            {
                cmdConnect.Enabled = !bStarted;
                cmdStart.Enabled = false;
            }
        }

    }
}
