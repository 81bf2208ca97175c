/*
 * Serves as the menu for picking what to configure. Each kit or device handler builds the first
 * page of a configuration wizard, sets how many pages that wizard has, starts it at page 1, and
 * picks which page counter is shown and what header the page carries. It then passes that page to
 * RequestPageChange. The Home and Back handlers go to a new Home25 page. The tutorial handlers
 * open a web page in a separate process.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Ralnelix.RALNELIX25
{
    public partial class DeviceSelectionForm25 : Main25
    {
        public DeviceSelectionForm25()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Kit wizard with five pages that begins at the sensor search page. ShowPageCounter is
        /// turned off and ShowPageCounter25 is turned on, so only the second counter style appears.
        /// </summary>
        private void btnSensorKit_Click(object sender, EventArgs e)
        {
            

            var page = new FindSensor25()
            {
                TotalPages25 = 5,
                CurrentPage25 = 1,
                ShowPageCounter = false,
                ShowPageCounter25 = true,
                PageHeaderText = "SENSE1 Configuration"
            };

            RequestPageChange(page);

        }

        /// <summary>
        /// Uses the same sensor search first page as the kit above, but sets
        /// ConfigureDisplayExpressAlso. Its total is 7 pages rather than 5, which leaves room for
        /// the extra display steps.
        /// </summary>
        private void btnDisplayKit_Click(object sender, EventArgs e)
        {


            FindSensor25 page = new FindSensor25()
            {
                TotalPages25 = 7,
                CurrentPage25 = 1,
                ShowPageCounter = false,
                ShowPageCounter25 = true,
                ConfigureDisplayExpressAlso = true,
                PageHeaderText = "SENSE2 Configuration"
            };


            RequestPageChange(page);


        }

        /// <summary>
        /// This wizard starts at an amount-selection page instead of a search page. It hides both
        /// counters and sets ConfigureGatewayAlso.
        /// </summary>
        private void btnGatewayKit_Click(object sender, EventArgs e)
        {
            // When this is raised off the UI thread, PostInvoke queues the same handler with the
            // same arguments and then returns. The page is then built only on the UI thread.
            if (InvokeRequired)
            {
                // We're not in the UI thread, so we need to call BeginInvoke 
                PostInvoke(new Action<object, EventArgs>(btnGatewayKit_Click), sender, e);
                return;
            }


            DeviceAmountSelectForm page = new DeviceAmountSelectForm()
            {
                TotalPages25 = 5,
                CurrentPage25 = 1,
                ShowPageCounter = false,
                ShowPageCounter25 = false,
                ConfigureGatewayAlso = true,
                ConfigureDisplayExpressAlso = false,
                PageHeaderText = "SENSE3 Configuration"
            };
            RequestPageChange(page);


        }

        /// <summary>
        /// Same as the sensor kit wizard, with five pages and the sensor search first page; only
        /// the header text differs.
        /// </summary>
        private void btnSensorOnly_Click(object sender, EventArgs e)
        {
            var page = new FindSensor25()
            {
                TotalPages25 = 5,
                CurrentPage25 = 1,
                ShowPageCounter = false,
                ShowPageCounter25 = true,
                PageHeaderText = "OQSxG2 Configuration"
            };

            RequestPageChange(page);
        }

        /// <summary>
        /// Four-page wizard that begins at the display search page.
        /// </summary>
        private void btnDisplayExpressOnly_Click(object sender, EventArgs e)
        {
            var page = new FindDisplayExpress25()
            {
                TotalPages25 = 4,
                CurrentPage25 = 1,
                ShowPageCounter = false,
                ShowPageCounter25 = true,
                PageHeaderText = "Display Express Configuration"
            };
            RequestPageChange(page);
        }


        /// <summary>
        /// Shortest wizard, with two pages: the gateway search page and one more.
        /// </summary>
        private void btnGatewayOnly_Click(object sender, EventArgs e)
        {
            FindGateway25 page = new FindGateway25()
            {
                TotalPages25 = 2,
                CurrentPage25 = 1,
                ShowPageCounter = false,
                ShowPageCounter25 = true,
                PageHeaderText = "Gateway Configuration"
            };
            RequestPageChange(page);
            
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Marshals itself to the UI thread in the same way as the gateway kit handler.
            if (InvokeRequired)
            {
                // We're not in the UI thread, so we need to call BeginInvoke 
                PostInvoke(new Action<object, EventArgs>(btnHome_Click), sender, e);
                return;
            }

            // Builds a fresh Home25 each time rather than reusing an earlier instance.
            RequestPageChange(new Home25());
        }
        private void btnBack_Click(object sender, EventArgs e)
        {


            if (InvokeRequired)
            {
                // We're not in the UI thread, so we need to call BeginInvoke 
                PostInvoke(new Action<object, EventArgs>(btnHome_Click), sender, e);
                return;
            }


            RequestPageChange(new Home25());
        }




        /// <summary>
        /// Opens the tutorial page for the first kit row; this picture box sits beside
        /// btnSensorKit.
        /// </summary>
        private void pctSense1_Click(object sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo("http://www.tutorials.example/sense1qsg/"));
        }

        private void pctSense2_Click(object sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo("http://www.tutorials.example/sense2qsg/"));
        }

        private void pctSense3_Click(object sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo("http://www.tutorials.example/sense3qsg/"));
        }

        private void pctDisplayExpressOnly_Click(object sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo("http://www.tutorials.example/sense2qsg/"));

        }

        private void pctGatewayOnly_Click(object sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo("http://www.tutorials.example/sense3qsg/"));

        }







        private void btnTest_Click(object sender, EventArgs e)
        {
        }
    }
}
