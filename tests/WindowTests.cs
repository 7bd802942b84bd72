using System.Windows.Forms;
using Xunit;

namespace service.Tests
{
    public class WindowTests
    {
        [Fact]
        public void LoadTrimsTheMenusForCz()
        {
            Ui.Run(ui =>
            {
                Assert.Equal("Teszt v" + System.Reflection.Assembly.GetEntryAssembly().GetName().Version + " CZ", ui.W.Text);
                Assert.False(ui.Get<ToolStripMenuItem>("lekérdezésToolStripMenuItem").Available);
                Assert.False(ui.Get<GroupBox>("gBOpenReceipt").Visible);
                Assert.True(ui.Get<ToolStripMenuItem>("aPSzámToolStripMenuItem").Available);
                Assert.Equal("Servis", ui.Get<ToolStripMenuItem>("tesztToolStripMenuItem").Text);
            });
        }

        [Fact]
        public void ConnectShowsThePort()
        {
            Ui.Run(ui =>
            {
                ui.Connect();
                Assert.Equal("COM1", ui.Get<Label>("label10").Text);
                Assert.Equal(2, ui.Get<int>("decs"));
            });
        }
    }
}
