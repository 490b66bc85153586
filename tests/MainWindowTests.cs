/*
 * Opens the main window with QR enabled in the settings, then checks its title, the two top menus
 * and which format and quality items start checked.
 */
using System.Windows.Forms;
using Xunit;

namespace DaldeVia.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowLoadsSettingsAndShowsMenus()
        {
            Ui.Run(() =>
            {
                fGrabber form = App.Start("QR", "true");
                Assert.Equal("DaldeVia", form.Text);
                Assert.Equal(new[] { "&File", "Advanced" }, new[] { form.Menu.MenuItems[0].Text, form.Menu.MenuItems[1].Text });
                Assert.True(App.Get<MenuItem>(form, "menuEAN13").Checked);
                Assert.True(App.Get<MenuItem>(form, "menuQR").Checked);
                Assert.True(App.Get<MenuItem>(form, "menuQL").Checked);
                App.Click(form, "menuAbout_Click");
                Assert.True(App.Get<Panel>(form, "pnAbout").Visible);
                // The about panel is dismissed by clicking the panel itself.
                App.Click(form, "pnAbout_Click");
                Assert.False(App.Get<Panel>(form, "pnAbout").Visible);
                form.Close();
            });
        }
    }
}
