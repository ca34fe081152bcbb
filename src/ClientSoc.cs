/*
 * Holds the receive state for one accepted or connected socket: a fixed 1000-byte buffer that each
 * asynchronous receive fills, and a memory stream that gathers the chunks until a message is
 * complete. The form passes the instance as the async state of each receive, appends every chunk
 * to ReceivedData, and swaps in a new stream once the gathered bytes are taken.
 */
using System;
using System.Net.Sockets;
using System.IO;

namespace TcpTester
{
    /// <summary>
    /// クライアント接続用のソケットクラス
    /// </summary>
    /// <remarks>テスター側の機能一式を、再現する上で必要なクラス</remarks>
    [System.ComponentModel.BindableAttribute(false)]
    public class ClientSoc
    {
        #region "クラス変数"
        /// <summary>
        /// クライアントソケット
        /// </summary>
        public Socket Socket;
        /// <summary>
        /// 受信データバッファ
        /// </summary>
        /// <remarks>受信したデータを順次格納する領域です。サイズは固定1000としています。</remarks>
        public byte[] ReceiveBuffer = new Byte[1000];
        /// <summary>
        /// 受信データストリーム
        /// </summary>
        public MemoryStream ReceivedData = new MemoryStream();


        /// <summary>
        /// 受信したデータ情報(バイト配列)
        /// </summary>
        private byte[] _ReceiveData;
        #endregion

        #region "プロパティ"
        /// <summary>
        /// 受信したデータ情報(バイト配列)
        /// <remarks>受信処理が完了し次第格納されます。プロパティ形式をとっていますが、内部に変数があります。</remarks>
        /// </summary>
        public byte[] GetReceiveData
        {
            get { return _ReceiveData; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="Socket">管理する対象ソケット</param>
        public ClientSoc(Socket Socket)
        {
            this.Socket = Socket;
        }

        /// <summary>
        /// 受信データストリームを解放します
        /// </summary>
        public void DisposeReceivedData()
        {
            if (ReceivedData != null)
            {
                ReceivedData.Dispose();
                // Nulling the field after disposal turns a second call into a no-op, and it lets
                // CreateNewReceivedData see that nothing is left to free.
                ReceivedData = null;
            }
        }

        /// <summary>
        /// 古い受信データストリームを除去し、新しい受信データストリームを生成します
        /// </summary>
        public void CreateNewReceivedData()
        {
            if (ReceivedData != null)
            {
                DisposeReceivedData();
            }
            // Leaves a fresh empty stream whether or not one existed before.
            ReceivedData = new MemoryStream();
        }
    }
}
