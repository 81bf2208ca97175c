using Common;
using Common.Debug;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Ralnelix.Forms
{
    public partial class Contact : Form
    {
        public Contact()
        {
            InitializeComponent();
            Text = Properties.Resources.StrContactUs;
            // The support text is shown as the page's HTML.
            browser.DocumentText = Branding.StrSupportEmail;

            /* Codes for Open Web Browser directly  */
            browser.Navigating += browser_Navigating;
        }

        private void Contact_Shown(object sender, EventArgs e)
        {
            // Fits the browser to the rendered content; the form is AutoSize and grows with it.
            // Without an HTML engine (Mono) there is no document, and the browser keeps its size.
            if (browser.Document?.Body == null) { return; }
            browser.Size = new Size(browser.Document.Body.ScrollRectangle.Width, browser.Document.Body.ScrollRectangle.Height);
        }

        public static bool IsInfoAvailable { get => !string.IsNullOrWhiteSpace(Branding.StrSupportEmail); }

        //Open Web Browser directly  
        private void browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Setting DocumentText loads the support text through about:blank, which stays inside
            // the control; any other link goes to the system's default handler.
            if (e.Url.AbsoluteUri == "about:blank") { return; }
            e.Cancel = true;
            Process.Start(e.Url.AbsoluteUri);
        }
    }
}
