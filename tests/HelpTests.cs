using System;
using System.IO;
using System.Threading;
using Xunit;

// P15 help: Online Help and Support starts the default browser, here the registered stand-in
// stubs/browser.exe (stubs/register-browser.sh), which records the address in BROWSER_LOG
[Collection("Program")]
public class HelpTests
{
    [Fact]
    public void OnlineHelpOpensTheSupportPageInTheDefaultBrowser()
    {
        string log = Path.GetTempFileName();
        File.Delete(log);
        Environment.SetEnvironmentVariable("BROWSER_LOG", log);
        try
        {
            Ui.Run(() =>
            {
                var main = Ui.StartFresh();
                Ui.Click(main, "onlineHelpAndSupportToolStripMenuItem");
                main.Close();
            });
            for (int i = 0; i < 50 && !(File.Exists(log) && new FileInfo(log).Length > 0); i++)
                Thread.Sleep(100);
            Assert.Equal("http://www.support-site.example/html/help___support.html\n", File.ReadAllText(log));
        }
        finally
        {
            Environment.SetEnvironmentVariable("BROWSER_LOG", null);
            File.Delete(log);
        }
    }
}
