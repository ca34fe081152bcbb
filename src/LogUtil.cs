using log4net;

// log4net の設定ファイル (出力フォルダの log4net.config) を読み込みます。
[assembly: log4net.Config.XmlConfigurator(ConfigFile = "log4net.config")]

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
