/*
 * Runs the window's server and client modes over loopback, each test on its own port so that
 * listeners do not clash. Server prepares a listening window. Connect and Ask do blocking socket
 * work on tasks while Ui.WaitFor polls, and most checks read the status box text. In server mode
 * each received message is answered with the current grid row, after which the current row moves
 * down by one.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace TcpTester.Tests
{
    /// <summary>The server and client modes, on loopback, through the main window's buttons.</summary>
    public class SocketTests
    {
        /// <summary>
        /// Row 1 is typed before row 0, yet the first answer is still row 0's "123".
        /// </summary>
        static TcpTester Server(int port, bool multi)
        {
            // Three hex columns, so that the first answer, "123", fills its row.
            TcpTester form = Ui.NewWindow(3);
            Ui.Get<RadioButton>(form, "optMode1").Checked = true;
            Ui.Get<NumericUpDown>(form, "numPort").Value = port;
            Ui.Get<CheckBox>(form, "chkIsMultiConnect").Checked = multi;
            Ui.TypeRow(form, 1, "45");
            Ui.TypeRow(form, 0, "123");
            Ui.Get<Button>(form, "cmdStart").PerformClick();
            return form;
        }

        static TcpClient Connect(int port)
        {
            // The TcpClient constructor blocks until it has connected, so it runs on a task while
            // the test thread waits.
            Task<TcpClient> connect = Task.Run(() => new TcpClient("127.0.0.1", port));
            Assert.True(Ui.WaitFor(() => connect.IsCompleted));
            return connect.Result;
        }

        /// <summary>Sends text and reads the answer while the form's thread keeps pumping.</summary>
        static string Ask(TcpClient client, string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            client.GetStream().Write(data, 0, data.Length);
            // A single read of up to 100 bytes is taken as the whole answer.
            byte[] answer = new byte[100];
            Task<int> read = client.GetStream().ReadAsync(answer, 0, answer.Length);
            Assert.True(Ui.WaitFor(() => read.IsCompleted));
            return Encoding.ASCII.GetString(answer, 0, read.Result);
        }

        static int Count(string text, string part)
        {
            // Splitting on part leaves one more piece than there are matches: "abab" split on "ab"
            // gives three pieces, so the count is 2.
            return text.Split(new[] { part }, StringSplitOptions.None).Length - 1;
        }

        [Fact]
        public void ServerAnswersOneClientAtATimeWithTheNextRow()
        {
            using (TcpTester form = Server(18201, false))
            {
                using (TcpClient first = Connect(18201))
                {
                    // "AB" arrives as bytes 41 42 and is answered with row 0. The current row then
                    // moves to 1.
                    Assert.Equal("123", Ask(first, "AB"));
                    string status = Ui.Status(form);
                    Assert.Contains("からの接続を受付けました。", status);
                    Assert.Contains("2バイトのデータを受信しました。「41 42」", status);
                    Assert.Contains("受信文字列：AB", status);
                    Assert.Equal(1, Ui.Get<DataGridView>(form, "dgvList").CurrentCell.RowIndex);
                }
                // With one client at a time, a disconnect makes the server listen again, so its
                // start line appears a second time.
                Assert.True(Ui.WaitFor(() => Count(Ui.Status(form), "サービスを開始しました。") == 2));
                Assert.Contains("切断されました", Ui.Status(form));
                using (TcpClient second = Connect(18201))
                {
                    // The second client gets the next row, row 1's "45".
                    Assert.Equal("45", Ask(second, "C"));
                }
                // The result is not asserted. This only waits for the third start before stopping.
                Ui.WaitFor(() => Count(Ui.Status(form), "サービスを開始しました。") == 3);
                Ui.Get<Button>(form, "cmdStop").PerformClick();
            }
        }

        [Fact]
        public void ServerWithSeveralClientsServesTwoRefusesAThirdCannotSendAndStaysStarted()
        {
            using (TcpTester form = Server(18202, true))
            using (TcpClient first = Connect(18202))
            using (TcpClient second = Connect(18202))
            {
                // Both clients stay connected together, and each question takes the next row.
                Assert.Equal("123", Ask(first, "A"));
                Assert.Equal("45", Ask(second, "B"));
                using (TcpClient third = Connect(18202))
                {
                    // The third client goes over the limit of 2 named in the logged message.
                    Assert.True(Ui.WaitFor(() => Ui.Status(form).Contains("クライアントソケットの割り当て最大数「2」を超えました")));
                    Task<int> read = third.GetStream().ReadAsync(new byte[10], 0, 10);
                    Assert.True(Ui.WaitFor(() => read.IsCompleted));
                    // A read of 0 bytes means the server closed the third connection.
                    Assert.Equal(0, read.Result);
                }
                Ui.TypeRow(form, 2, "6");
                // With several clients allowed, the send button shows this message instead of
                // sending, so neither client receives anything.
                var messages = Ui.WithDialogs(() => Ui.Raise(form, "cmdSend_Click", EventArgs.Empty));
                Assert.Equal(new[] { "複数接続を受付する際は、送信先が不明なためデータ送信機能が利用できません。" }, messages);
                Assert.Equal(0, first.Available + second.Available);

                // One client leaving leaves the server started, and its slot takes a new client.
                first.Close();
                Assert.True(Ui.WaitFor(() => Ui.Status(form).Contains("切断されました")));
                using (TcpClient fourth = Connect(18202))
                {
                    // Rows 0 and 1 have already been used, so the new client gets row 2's "6".
                    Assert.Equal("6", Ask(fourth, "C"));
                    Assert.True(Ui.Get<Button>(form, "cmdStop").Enabled);
                    Assert.False(Ui.Get<Button>(form, "cmdStart").Enabled);
                }
                Ui.Get<Button>(form, "cmdStop").PerformClick();
            }
        }

        [Fact]
        public void ClientConnectsSendsTheRowAndLogsWhatItReceives()
        {
            TcpListener peer = new TcpListener(IPAddress.Loopback, 18203);
            peer.Start();
            try
            {
                using (TcpTester form = Ui.NewWindow())
                {
                    // A server run with several clients turns 送信 off; connecting turns it on.
                    Ui.Get<RadioButton>(form, "optMode1").Checked = true;
                    Ui.Get<CheckBox>(form, "chkIsMultiConnect").Checked = true;
                    Ui.Get<Button>(form, "cmdStart").PerformClick();
                    Ui.Get<Button>(form, "cmdStop").PerformClick();
                    Ui.Get<RadioButton>(form, "optMode2").Checked = true;

                    Ui.Get<NumericUpDown>(form, "numPort").Value = 18203;
                    // An address with only three parts is rejected in a message box before any
                    // connection is tried, so the listener has nothing pending.
                    Ui.Get<TextBox>(form, "txtIP").Text = "127.0.0";
                    var messages = Ui.WithDialogs(() => Ui.Get<Button>(form, "cmdConnect").PerformClick());
                    Assert.Equal(new[] { "設定１タブ、「MC IPアドレス」項目は、「.」(小数点)で区切った４つの数値を入力して下さい。" }, messages);
                    Assert.False(peer.Pending());

                    Ui.Get<TextBox>(form, "txtIP").Text = "127.0.0.1";
                    Ui.Get<Button>(form, "cmdConnect").PerformClick();
                    Assert.Contains("ホスト：127.0.0.1 へ接続しました。", Ui.Status(form));
                    // The form has already connected, so this accept returns its connection.
                    using (TcpClient server = peer.AcceptTcpClient())
                    {
                        Ui.TypeRow(form, 0, "12");
                        Ui.Get<Button>(form, "cmdSend").PerformClick();
                        // Row 0's "12" goes out as bytes 31 32, and the peer reads exactly those
                        // two bytes.
                        Assert.Contains("2バイトのデータを送信しました。「31 32」", Ui.Status(form));
                        byte[] got = new byte[10];
                        Assert.Equal(2, server.GetStream().Read(got, 0, 10));
                        Assert.Equal("12", Encoding.ASCII.GetString(got, 0, 2));

                        // 送信 with an empty row sends nothing.
                        Ui.Get<Button>(form, "cmdSend").PerformClick();
                        Assert.Contains("送信データがありません。", Ui.Status(form));

                        // Bytes 58 59 are the ASCII text "XY", which the client logs as received.
                        server.GetStream().Write(new byte[] { 0x58, 0x59 }, 0, 2);
                        Assert.True(Ui.WaitFor(() => Ui.Status(form).Contains("受信文字列：XY")));
                        // In client mode nothing is sent back in answer to received data.
                        Assert.Equal(0, server.Available);
                    }
                    Ui.Get<Button>(form, "cmdStop").PerformClick();
                }
            }
            finally
            {
                peer.Stop();
            }
        }

        [Fact]
        public void ClientLogsARefusedConnection()
        {
            using (TcpTester form = Ui.NewWindow())
            {
                // Nothing listens on 18204, so the connection to the default address is refused
                // and Connect is enabled again for another try.
                Ui.Get<NumericUpDown>(form, "numPort").Value = 18204;
                Ui.Get<Button>(form, "cmdConnect").PerformClick();
                Assert.Contains("ホスト：127.0.0.1 への、接続に失敗しました。", Ui.Status(form));
                Assert.True(Ui.Get<Button>(form, "cmdConnect").Enabled);
            }
        }

        [Fact]
        public void StopClosesTheListenerOrTheConnectionAndReturnsTheControls()
        {
            using (TcpTester form = Server(18205, false))
            {
                Assert.False(Ui.Get<Button>(form, "cmdStart").Enabled);
                // Stopping the server closes its listener, so a new connection to the port is
                // refused.
                Ui.Get<Button>(form, "cmdStop").PerformClick();
                Assert.Contains("サービスを停止しました。", Ui.Status(form));
                Assert.True(Ui.Get<Button>(form, "cmdStart").Enabled);
                Assert.False(Ui.Get<Button>(form, "cmdStop").Enabled);
                Assert.ThrowsAny<SocketException>(() => new TcpClient("127.0.0.1", 18205));
            }

            TcpListener peer = new TcpListener(IPAddress.Loopback, 18206);
            peer.Start();
            try
            {
                using (TcpTester form = Ui.NewWindow())
                {
                    Ui.Get<NumericUpDown>(form, "numPort").Value = 18206;
                    Ui.Get<Button>(form, "cmdConnect").PerformClick();
                    using (TcpClient server = peer.AcceptTcpClient())
                    {
                        // In client mode Stop closes the connection, and the peer's read then
                        // returns 0 at the end of the stream.
                        Ui.Get<Button>(form, "cmdStop").PerformClick();
                        Assert.Contains("接続を切断しました。", Ui.Status(form));
                        Assert.True(Ui.Get<Button>(form, "cmdConnect").Enabled);
                        Assert.False(Ui.Get<Button>(form, "cmdStop").Enabled);
                        Assert.Equal(0, server.GetStream().Read(new byte[10], 0, 10));
                    }
                }
            }
            finally
            {
                peer.Stop();
            }
        }
    }
}
