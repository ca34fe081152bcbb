/*
 * Starts and stops the server once, then expects its start line with the loopback address in
 * TcpTesterLog.txt in the program's base directory.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TcpTester.Tests
{
    public class LogFileTests
    {
        [Fact]
        public void StartingTheServerWritesItsStatusLineToTheLogFileBesideTheProgram()
        {
            string log = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TcpTesterLog.txt");
            using (TcpTester form = Ui.NewWindow())
            {
                Ui.Get<RadioButton>(form, "optMode1").Checked = true;
                Ui.Get<Button>(form, "cmdStart").PerformClick();
                Ui.Get<Button>(form, "cmdStop").PerformClick();
            }
            // FileShare.ReadWrite lets the file be read even while another handle still has it
            // open for writing.
            using (StreamReader reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.UTF8))
            {
                Assert.Contains("IPアドレス：127.0.0.1 で、サービスを開始しました。", reader.ReadToEnd());
            }
        }
    }
}
