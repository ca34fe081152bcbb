using log4net;

namespace TcpTester
{
    /// <summary>
    /// ログ操作クラス
    /// </summary>
    static class LogUtil
    {
        /// <summary>ロガーインスタンス</summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    }
}
