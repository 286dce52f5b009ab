/*
 * A fresh main form shows startMenu, not mainMenu, with the start item's caption "Начало". The
 * exit handler leaves the form disposed or hidden.
 */
using System.Windows.Forms;
using Xunit;

namespace Absolut.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsStartMenuAndExitCloses()
        {
            MainForm mf = Ui.NewMain();
            Assert.True(Ui.Visible(mf, "startMenu"));
            Assert.False(Ui.Visible(mf, "mainMenu"));
            Assert.Equal("Начало", Ui.Item<ToolStripMenuItem>(mf, "началоToolStripMenuItem").Text);
            Ui.Click(mf, "exitToolStripMenuItem_Click");
            Assert.True(mf.IsDisposed || !mf.Visible);
        }
    }
}
