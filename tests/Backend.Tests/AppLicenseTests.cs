using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using app;
using bstwcf;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;

namespace Backend.Tests
{
    [Collection("FrmMain")]
    public class AppLicenseTests
    {
        [Fact]
        public void LoginNeedsKeyAndPasswordAndTheServiceRefusesIt()
        {
            // Port 0 lets the system pick a free port. The listener accepts but never replies, so
            // the login must fail.
            var service = new TcpListener(IPAddress.Loopback, 0);
            service.Start();
            CVWcfConsts.SVC_ADDR = "127.0.0.1:" + ((IPEndPoint)service.LocalEndpoint).Port;
            AppUtils.Run();
            var main = FrmMain.GetRef();
            main.Show();
            try
            {
                AppUi.Field<BarItem>(main, "barButtonItem12").PerformClick();
                var page = AppUi.Field<SubFormLicense>(main, "m_formSubTabPageAccount");
                AppUi.Field<TextEdit>(page, "log_name").Text = "KEY-0001";
                var noPassword = page.LoginAuthReqAsync();
                AppUi.Wait(() => noPassword.IsCompleted);
                Assert.False(noPassword.Result);
                // Without a password no connection is attempted.
                Assert.False(service.Pending());

                AppUi.Field<TextEdit>(page, "log_pwd").Text = "secret";
                AppUi.Field<SimpleButton>(page, "btnLogin").PerformClick();
                var error = AppUi.Field<LabelControl>(page, "lblError");
                Assert.True(AppUi.Wait(() => error.Visible));
                using (var client = service.AcceptTcpClient())
                    Assert.Contains("KEY-0001", new StreamReader(client.GetStream()).ReadLine());
            }
            finally { main.Close(); service.Stop(); }
        }
    }
}
