/*
 * Checks that a Form1 made without a Tool, so with no pump started by this test, comes up offline
 * on the start page with lstPressungen disabled and the Parameter button hidden.
 */
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsOfflineOnTheStartPage()
        {
            var form = Ui.NewForm1();
            try
            {
                Ui.Do(() =>
                {
                    Assert.StartsWith("Compact Pump(", form.Text);
                    Assert.Equal("tabPage1", Ui.C<TabControl>(form, "tabControl1").SelectedTab.Name);
                    Assert.False(Ui.F<bool>(form, "deviceOnline"));
                    Assert.False(Ui.C<Control>(form, "lstPressungen").Enabled);
                    Assert.False(Ui.C<Control>(form, "btnParameter").Visible);
                });
            }
            finally
            {
                // Closed in finally so that a failed assert leaves no form open.
                Ui.Close(form);
            }
        }
    }
}
