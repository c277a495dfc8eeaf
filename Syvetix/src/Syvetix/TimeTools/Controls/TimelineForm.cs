/*
 * Lays out the timeline editor in code at fixed pixel positions: a heading label, the column
 * headings, a scrolling panel that RowManager fills with rows, a message label and the buttons.
 * The form holds only public controls, and RowManager attaches the Add and Save behaviour to them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.TimeTools.Controls
{
    /// <summary>
    /// The column headings above the editor's rows.
    /// </summary>
    public class TimelinePanelHeader : UserControl
    {
        public Label lblSubheader = new Label { AutoSize = true, Location = new Point(0, 0) };
        public Label lblDateRangeHeader = new Label { AutoSize = true, Location = new Point(0, 40), Text = "Date Range" };
        /// <summary>
        /// Sits at x 260, above each row's value box, just as the date heading sits above the start
        /// picker at x 0.
        /// </summary>
        public Label lblValueHeader = new Label { AutoSize = true, Location = new Point(260, 40), Text = "Value" };

        public TimelinePanelHeader()
        {
            Size = new Size(440, 60);
            Controls.AddRange(new Control[] { lblSubheader, lblDateRangeHeader, lblValueHeader });
        }
    }

    /// <summary>
    /// The editor window of a timeline: a header, the column headings, one row a period, the
    /// message label and the Add, Save and Cancel buttons.
    /// </summary>
    public class TimelineForm : Form
    {
        public Label header = new Label { AutoSize = true, Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold), Location = new Point(12, 10) };
        public TimelinePanelHeader timelinePanelHeader1 = new TimelinePanelHeader { Location = new Point(12, 40) };
        /// <summary>
        /// Flows top-down without wrapping, so rows stack in one column and the panel scrolls once
        /// they outgrow its 180 pixels.
        /// </summary>
        public FlowLayoutPanel rowPanel = new FlowLayoutPanel { Location = new Point(12, 104), Size = new Size(460, 180), AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        public Label lblError = new Label { Location = new Point(12, 290), Size = new Size(460, 48), ForeColor = Color.Red };
        public PictureBox pbHelpLink = new PictureBox { Location = new Point(452, 10), Size = new Size(20, 20), Visible = false, Cursor = Cursors.Hand };
        public Button bAdd = new Button { Text = "Add", Location = new Point(12, 344) };
        public Button bSave = new Button { Text = "Save", Location = new Point(316, 344) };
        /// <summary>
        /// Because CancelButton points here, both a click and Esc close the dialog with Cancel.
        /// Save has no DialogResult because RowManager sets it after saving.
        /// </summary>
        public Button bCancel = new Button { Text = "Cancel", Location = new Point(397, 344), DialogResult = DialogResult.Cancel };

        public TimelineForm()
        {
            ClientSize = new Size(484, 380);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = bCancel;
            Controls.AddRange(new Control[] { header, timelinePanelHeader1, rowPanel, lblError, pbHelpLink, bAdd, bSave, bCancel });
        }
    }
}
