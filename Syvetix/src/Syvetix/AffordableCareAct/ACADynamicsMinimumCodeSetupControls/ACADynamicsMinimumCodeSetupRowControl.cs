/*
 * One editable row for a single coverage code. The row shows the code, a self-insured checkbox, a
 * choice between MEC and MEC plus Minimum Value, and a coverage category. It also shows either an
 * employee-only code link (non-Medical) or a Manage button for historical costs (Medical). The
 * constructor and UpdateAllRowOptions fill the controls from CovInfo while SettingUpThisControl is
 * true, so somethingChanged ignores the change events this causes. After setup, user edits are
 * written straight into CovInfo.CoverageInfo and announced through RowHasChangedEvent.
 * Self-insured and employee-only changes also call back into the parent container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syvetix.GSUtils;

namespace Syvetix.AffordableCareAct.ACADynamicsMinimumCodeSetupControls
{
    public partial class ACADynamicsMinimumCodeSetupRowControl : UserControl
    {
        /// <summary>
        /// Little class to fake binding a data source to the coverage category combobox
        /// </summary>
        private class cbCoverageCategoryDataSource
        {
            /// <summary>
            /// Value is the category written back to CoverageInfo when the item is selected. Text
            /// is what the combo shows through DisplayMember, and it is also what FindString
            /// searches when reselecting.
            /// </summary>
            public CoverageCategory Value { get; set; }
            public String Text { get; set; }

            public cbCoverageCategoryDataSource(CoverageCategory cc)
            {
                Value = cc;
                Text = Conversions.EnumToString(cc);
            }
        }


        /// <summary>
        /// Handlers of both events receive the CoverageInfoEx being edited as sender, not this
        /// control.
        /// </summary>
        public delegate void AnOptionWasChanged(object sender, EventArgs e);
        public event AnOptionWasChanged RowHasChangedEvent = new AnOptionWasChanged(delegate(object a, EventArgs b) { }); //kind of a noop so we can avoid having to check
        public event AnOptionWasChanged DeleteRowEvent = new AnOptionWasChanged(delegate(object a, EventArgs b) { }); 

        /// <summary>
        /// Edited in place: the handlers below write into CovInfo.CoverageInfo, not into a copy
        /// held by the row.
        /// </summary>
        public CoverageInfoEx CovInfo;
        /// <summary>
        /// True while controls are filled in code, and somethingChanged returns at once while it is
        /// set. cbSelfInsured_CheckedChanged does not check it.
        /// </summary>
        private bool SettingUpThisControl = false;
        private AcaDynamicsMinimumCodeSetupControl2 mainCodeSetUpControl;
        private String ErrorText = String.Empty;
        ToolTip _toolTip = new ToolTip();
        private Control _currentToolTipControl;
        private string toolTipString = String.Join("\n", new String[] { "Check/Uncheck self-insured plan for the ", "mapped Employee Only plan to indicate ", "self-insured for linked plans"});

        public ACADynamicsMinimumCodeSetupRowControl(CoverageInfoEx coverageToDisplay, List<CoverageInformation> availableEEOnlyCoverages, AcaDynamicsMinimumCodeSetupControl2 parentContainer )
        {
            InitializeComponent();

            this.CovInfo = coverageToDisplay;

            SettingUpThisControl = true;

            // This runs before mainCodeSetUpControl is assigned and before the checkbox is
            // enabled. If it raises CheckedChanged, cbSelfInsured_CheckedChanged sees Enabled as
            // false (the designer default) and skips the parent call, which would otherwise reach
            // a null mainCodeSetUpControl.
            this.cbSelfInsured.Checked = this.CovInfo.CoverageInfo.IsSelfInsuredCoverage;
            this.mainCodeSetUpControl = parentContainer;
            this.lblHealthCareCode.Text = CovInfo.CoverageInfo.Code;
            this.cbAcaType.Items.Add("Minimum Essential (MEC)");
            this.cbAcaType.Items.Add("MEC and Minimum Value");

            if (coverageToDisplay.CoverageInfo.Category == CoverageCategory.Medical)
            {
                this.cbSelfInsured.Enabled = true;
                // This subscription is made only here, so only rows constructed as Medical also
                // send checkbox changes through somethingChanged. Handlers run in subscription
                // order, so cbSelfInsured_CheckedChanged runs first.
                this.cbSelfInsured.CheckedChanged += somethingChanged;
            }

            //if the category for this coverage does not exist in the possible options, make it so
            if(!coverageToDisplay.AvailableCategories.Contains( coverageToDisplay.CoverageInfo.Category))
            {
                // Adds to the list held by coverageToDisplay itself, so the caller sees the extra
                // category. Without it, FindString below would return -1 and no category would be
                // selected.
                coverageToDisplay.AvailableCategories.Add(coverageToDisplay.CoverageInfo.Category);
            }
            //because the combobox wants a datasource to properly work
            cbCoverageCategory.DisplayMember = "Text";
            cbCoverageCategory.ValueMember = "Value";


            coverageToDisplay.AvailableCategories.ForEach( ac => cbCoverageCategory.Items.Add(new cbCoverageCategoryDataSource(ac)));
            availableEEOnlyCoverages.ForEach(ac => cbEmployeeOnlyCode.Items.Add(ac));
            // Index 1 is "MEC and Minimum Value" and index 0 is "Minimum Essential (MEC)". Any
            // ProvidesMinimumValue other than true selects index 0.
            cbAcaType.SelectedIndex = coverageToDisplay.CoverageInfo.ProvidesMinimumValue == true ? 1 : 0;
            // FindString returns the first item whose text starts with the search text, ignoring
            // case. Item order therefore matters if one category's text is a prefix of another's.
            int selectedIndex = cbCoverageCategory.FindString(Conversions.EnumToString(coverageToDisplay.CoverageInfo.Category));
            cbCoverageCategory.SelectedIndex = selectedIndex;
            cbEmployeeOnlyCode.SelectedItem = coverageToDisplay.CoverageInfo.EmployeeOnlyGroupCoverage;
            // Medical rows hide the employee-only link and show Manage instead; other categories
            // do the reverse.
            cbEmployeeOnlyCode.Visible = (coverageToDisplay.CoverageInfo.Category != CoverageCategory.Medical);
            this.bManageHistorical.Visible = (!cbEmployeeOnlyCode.Visible);
            _toolTip.SetToolTip(cbSelfInsured, toolTipString);
            SettingUpThisControl = false;
        }

        private void pbDeleteX_Click(object sender, EventArgs e)
        {
            // The row does not remove itself; the handler of DeleteRowEvent gets CovInfo as sender
            // and must remove the row.
            this.DeleteRowEvent(this.CovInfo, e);

        }

        /// <summary>
        /// Shared handler for the three combos and, on rows built as Medical, the checkbox. The
        /// combos are told apart by their Name strings, so renaming one in the designer stops its
        /// branch from running.
        /// </summary>
        private void somethingChanged(object sender, EventArgs e)
        {
            if ( SettingUpThisControl )
            {
                //noop
                return;
            }

            ComboBox comboBox = sender as ComboBox;

            if (comboBox != null)
            {
                // Set on every combo change after setup, whichever combo made it.
                this.CovInfo.CoverageInfo.ProvidesMinimumEssentialCoverage = true;
                if (comboBox.Name == "cbAcaType")
                {
                    this.CovInfo.CoverageInfo.ProvidesMinimumValue = (comboBox.SelectedIndex == 1 ? true : false);
                }
                if (comboBox.Name == "cbCoverageCategory")
                {
                    this.CovInfo.CoverageInfo.Category = ((cbCoverageCategoryDataSource)comboBox.SelectedItem).Value;
                    // Only the checkbox's enabled state follows the new category here. The
                    // employee-only combo and the Manage button keep their visibility until
                    // UpdateAllRowOptions resets the combo's.
                    cbSelfInsured.Enabled = (this.CovInfo.CoverageInfo.Category == CoverageCategory.Medical);
                }
                if (comboBox.Name == "cbEmployeeOnlyCode")
                {
                    // A hidden combo (Medical row) stores no link. The parent is told before
                    // RowHasChangedEvent fires, so its self-insured handling sees the new link
                    // first.
                    this.CovInfo.CoverageInfo.EmployeeOnlyGroupCoverage = (comboBox.Visible == false ? null : (CoverageInformation)comboBox.SelectedItem);
                    mainCodeSetUpControl.HandleSelfInsureWhenEmpOnlyMapChanges(this);
                }

                this.RowHasChangedEvent(this.CovInfo, e);
            }
            else
            {
                // Reached by the checkbox, or by any sender that is not a ComboBox. Such a sender
                // still raises RowHasChangedEvent without changing CovInfo.
                CheckBox cb = sender as CheckBox;
                if (cb != null)
                {
                    this.CovInfo.CoverageInfo.IsSelfInsuredCoverage = cb.Checked;
                }
                this.RowHasChangedEvent(this.CovInfo, e);
            }
        }

        /// <summary>
        /// Rebuilds the selectable options of this row and reselects the values stored in the coverage
        /// </summary>
        /// <param name="availableCoverages"></param>
        /// <param name="availableEmployeeOnlyCodes"></param>
        public void UpdateAllRowOptions(List<CoverageCategory> availableCoverages, List<CoverageInformation> availableEmployeeOnlyCodes )
        {
            SettingUpThisControl = true;
            this.cbCoverageCategory.Items.Clear();
            // Works on a copy, so unlike the constructor it leaves the caller's list unchanged.
            // The current category is added when missing and the list is then sorted by enum
            // value. When nothing is added, the caller's order is kept.
            List<CoverageCategory> allCats = new List<CoverageCategory>();
            allCats.AddRange(availableCoverages.ToArray());
            if (!allCats.Contains(this.CovInfo.CoverageInfo.Category))
            {
                allCats.Add(this.CovInfo.CoverageInfo.Category);
                allCats.Sort();
            }

            allCats.ForEach(ac => cbCoverageCategory.Items.Add(new cbCoverageCategoryDataSource(ac)));

            int selectedIndex = cbCoverageCategory.FindString(Conversions.EnumToString(this.CovInfo.CoverageInfo.Category));
            // Because the setup flag is on, this reselection does not write back to CovInfo or
            // raise RowHasChangedEvent.
            cbCoverageCategory.SelectedIndex = selectedIndex;

            cbEmployeeOnlyCode.Items.Clear();
            availableEmployeeOnlyCodes.ForEach(ac => cbEmployeeOnlyCode.Items.Add(ac));
            if (cbEmployeeOnlyCode.Items.Count > 0)
            {
                if (this.CovInfo.CoverageInfo.EmployeeOnlyGroupCoverage != null)
                {
                    // A stored link is reselected whatever the category; a Medical row's combo is
                    // hidden below anyway.
                    cbEmployeeOnlyCode.SelectedItem = this.CovInfo.CoverageInfo.EmployeeOnlyGroupCoverage;
                }
                else if (this.CovInfo.CoverageInfo.Category != CoverageCategory.Medical)
                {
                    // With no stored link, a non-Medical row gets the first entry written to
                    // CovInfo; Medical rows store no link. The setup flag is on, so no
                    // RowHasChangedEvent reports this change.
                    cbEmployeeOnlyCode.SelectedIndex = 0;
                    this.CovInfo.CoverageInfo.EmployeeOnlyGroupCoverage = cbEmployeeOnlyCode.SelectedItem as CoverageInformation;
                }

            }
            // Only the combo's visibility is refreshed here. bManageHistorical keeps the
            // visibility set in the constructor.
            cbEmployeeOnlyCode.Visible = (this.CovInfo.CoverageInfo.Category != CoverageCategory.Medical);
            SettingUpThisControl = false;
            // Processes queued window messages, such as repaints of the rebuilt combos, before
            // returning. Handlers for other queued input may also run here, now with the setup
            // flag off.
            Application.DoEvents();
        }

        /// <summary>
        /// Hides the tooltip opened by the MouseMove handler and clears the tracked control, so the
        /// next pass over a disabled child can show one again.
        /// </summary>
        public void killToolTip()
        {
            if (null != _currentToolTipControl)
            {
                _toolTip.Hide(_currentToolTipControl);
            }
            _currentToolTipControl = null;
        }

        private void cbSelfInsured_MouseOver(object sender, EventArgs e)
        {
            this.cbSelfInsured.Cursor = Cursors.Hand;
        }

        private void ACADynamicsMinimumCodeSetupRowControl_MouseMove(object sender, MouseEventArgs e)
        {
            // The row's own MouseMove finds the child under the pointer. A tooltip appears only
            // over a disabled child and only when none is already tracked, so moving straight from
            // one disabled child to another keeps the first tooltip.
            Control child = this.GetChildAtPoint(e.Location);
            if (null != child)
            {
                if (!child.Enabled && null == _currentToolTipControl)
                {
                    // cbSelfInsured, and pbDeleteX once hovered, have text registered on _toolTip.
                    string message = _toolTip.GetToolTip(child);
                    // Centered on the child and hidden after 10000 ms. The row's cursor becomes
                    // Hand and is not reset here.
                    _toolTip.Show(message, child, child.Width / 2, child.Height / 2, 10000);
                    _currentToolTipControl = child;
                    this.Cursor = Cursors.Hand;
                }
            }
            else
            {
                // Leaving all children hides the tracked tooltip, if any, and clears it.
                if (null != _currentToolTipControl)
                {
                    _toolTip.Hide(_currentToolTipControl);
                }
                _currentToolTipControl = null;
            }
        }

        private void pbDeleteX_MouseHover(object sender, EventArgs e)
        {
            // Registers the text on first hover; the ToolTip then shows it automatically on later
            // hovers.
            _toolTip.SetToolTip(this.pbDeleteX, "Remove");
        }

        private void cbSelfInsured_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every Checked change, including changes made in code and during setup, and
            // always writes the value to CovInfo. The parent is called only while the box is
            // enabled (Medical rows). A change made in code on a disabled row therefore updates
            // the model without calling back into the parent.
            this.CovInfo.CoverageInfo.IsSelfInsuredCoverage = this.cbSelfInsured.Checked;
            if (this.cbSelfInsured.Enabled)
            {
                this.mainCodeSetUpControl.HandleSelfInsuredCheckChanges(this, this.cbSelfInsured.Checked);
            }
        }

        private void bManageHistorical_Click(object sender, EventArgs e)
        {
            // Builds the historical employee-only cost timeline for this coverage using the
            // parent's connection string and UsePayrollCodes setting, then opens its manager.
            HelperClasses.GPCoverageCostTimeline history = HelperClasses.GPCoverageCostTimeline.GetHistoricalEEOnlyCostTimelineForCode(this.CovInfo.CoverageInfo, this.mainCodeSetUpControl.connectionString, this.mainCodeSetUpControl.UsePayrollCodes);
            history.UpdateCosts(); //let the interface know this may have changed
            history.GetRowManager().ShowManager();
            Application.DoEvents();
        }
    }
}
