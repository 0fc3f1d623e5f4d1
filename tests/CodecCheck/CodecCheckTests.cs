using System.Windows.Forms;
using CodecCheck;
using Xunit;

namespace Tests.CodecCheck
{
    public class CodecCheckTests
    {
        [Fact]
        public void StartWithoutArgumentsIsRefused()
        {
            bool told = false, closed = false;
            Ui.Run(() =>
            {
                Timer driver = Ui.OnForm("MessageBox", f => { told = true; f.Close(); });
                frmCodec form = new frmCodec(new string[0]);
                form.FormClosed += (s, e) => closed = true;
                form.Show();
                Ui.PumpUntil(() => closed, 5000);
                driver.Dispose();
            });
            Assert.True(told);
            Assert.True(closed);
        }
    }
}
