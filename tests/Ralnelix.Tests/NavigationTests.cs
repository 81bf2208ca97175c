using System.Windows.Forms;
using Ralnelix.Pages;
using Ralnelix.RALNELIX25;
using Xunit;

namespace Ralnelix.Tests
{
    public class NavigationTests
    {
        [Fact]
        public void EveryHubEntryOpensItsPage()
        {
            App.AppSettings.PromptSettings = false;
            using (var ui = new Ui())
            {
                Assert.IsType<Home25>(ui.Current);
                Ui.Click(ui.Current, "btnDeviceConfiguration_Click");
                ui.WaitFor<DeviceSelectionForm25>();
                ui.Show(new Home25());
                Ui.Click(ui.Current, "btnDataLogging_Click");
                Assert.True(ui.WaitFor<FindSensor25>().LogDataOnly);
                ui.Show(new Home25());
                Ui.Click(ui.Current, "btnSettings_Click");
                ui.WaitFor<SettingsForm25>();
                ui.Show(new Home25());
                Ui.Click(ui.Current, "btnDataManagement_Click");

                // The older hub's tiles request their pages like the others.
                var home = ui.WaitFor<Home>();
                Ui.Click(home, "BtnCfgOQSx_Click");
                ui.WaitFor<FindSensor25>();
                Ui.Click(ui.Show(new Home()), "btnGatewayConfig_Click");
                ui.WaitFor<FindGateway25>();
                Ui.Click(ui.Show(new Home()), "BtnLogOQSx_Click");
                ui.WaitFor<FindSensors>();
                Ui.Click(ui.Show(new Home()), "BtnCfgOQDe_Click");
                ui.WaitFor<FindDisplays>();
                // Closing the search page lets go of the ports for the tests after this one.
                ui.Show(new Home());
            }
        }
    }
}
