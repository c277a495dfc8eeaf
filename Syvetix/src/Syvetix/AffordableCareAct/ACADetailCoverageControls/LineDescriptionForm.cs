using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Syvetix.AffordableCareAct.ACADetailCoverageControls
{
    public partial class LineDescriptionForm : Form
    {
        public LineDescriptionForm()
        {
            InitializeComponent();
        }

        public LineDescriptionForm(string resourceName, int width = 750, int height = 750)
        {
            InitializeComponent();
            DisplayDescription(resourceName);

            this.Width = width;
            this.Height = height;
        }

        private void DisplayDescription(string resourceName)
        {
            // The .html extension makes the browser render the copied resource as a page. The
            // empty temporary file goes at once, the page when the form is disposed.
            string tempFile = Path.GetTempFileName();
            string newFile = Path.ChangeExtension(tempFile, ".html");
            File.Delete(tempFile);
            this.Disposed += (sender, e) => File.Delete(newFile);

            // resourceName must name an embedded resource of this assembly; otherwise s is null
            // and CopyTo throws.
            using (Stream s = this.GetType().Assembly.GetManifestResourceStream(resourceName))
            using (FileStream fs = File.OpenWrite(newFile))
            {
                s.CopyTo(fs);
            }

            // Navigate runs after both using blocks close, so the file is completely written
            // before it loads.
            webBrowserDescription.Navigate(newFile);
        }
    }
}
