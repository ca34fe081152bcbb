/*
 * Holds only a static log4net logger named after this class; nothing else is declared.
 */
using log4net;
using TcpTester.Properties;

namespace TcpTester
{
    /// <summary>
    /// トランザクション操作クラス
    /// </summary>
    static class TranceUtil
    {
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    

    }
}
