/*
 * Lets a user edit a Timeline<T> in a modal dialog with one PeriodRow per period. The constructor
 * subscribes to TimelineChanged, so any Add or Replace on the timeline rebuilds every row from its
 * periods. Edits stay in the controls until Save. A date change is checked against the other rows
 * at once. A removed row just leaves the panel. SaveRows turns the remaining rows back into
 * periods, replaces the timeline's periods with them and calls its Save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Syvetix.TimeTools.Controls
{
    /// <summary>
    /// RowManager checks only whether AfterTimeline is in DisplayMessageOn, to decide whether the
    /// message label is shown.
    /// </summary>
    public enum DisplayMessageTypes
    {
        /// <summary>
        /// The message label stands below the rows.
        /// </summary>
        AfterTimeline,
    }

    /// <summary>
    /// The editor of a timeline: one row a period, in which the user adds, changes and removes
    /// dated values, and saves them through the timeline's Save().
    /// </summary>
    public class RowManager<T>
    {
        /// <summary>
        /// One period's row: start, end, value and a remove button.
        /// </summary>
        public class PeriodRow : Panel
        {
            public DateTimePicker dtpStart = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(0, 2), Width = 110 };
            public DateTimePicker dtpEnd = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(120, 2), Width = 110 };
            public TextBox tbValue = new TextBox { Location = new Point(260, 2), Width = 110 };
            public Button bRemove = new Button { Text = "X", Location = new Point(380, 1), Width = 30 };

            public PeriodRow()
            {
                Size = new Size(430, 28);
                Controls.AddRange(new Control[] { dtpStart, dtpEnd, tbValue, bRemove });
            }
        }

        private readonly Timeline<T> timeline;
        public TimelineForm timelineForm = new TimelineForm();
        public List<DisplayMessageTypes> DisplayMessageOn = new List<DisplayMessageTypes>();
        public string AddFailedErrorTitle = "Date Range Entry";
        public string AddFailedErrorMessage = "The date you entered is already included in another date range.";
        public string ValueBlankErrorMessage = "You must enter a value for every date range to Save.";
        public string AddFailedTimelineFullTitle = "Could not add a new entry.";
        public string AddFailedTimelineFullMessage = "The date ranges already cover all time.";

        public RowManager(Timeline<T> timeline)
        {
            this.timeline = timeline;
            timeline.TimelineChanged += UpdateDisplayToMatchTimeline;
            timelineForm.bAdd.Click += (sender, e) => AddRow();
            timelineForm.bSave.Click += (sender, e) => SaveRows();
            // Builds the first rows directly, because the event fires only on later changes.
            UpdateDisplayToMatchTimeline(timeline, EventArgs.Empty);
        }

        public IEnumerable<PeriodRow> Rows
        {
            // Rows come from the panel in its control order, which is insertion order; removed
            // rows no longer count.
            get { return timelineForm.rowPanel.Controls.OfType<PeriodRow>(); }
        }

        /// <summary>
        /// Rebuilds the rows from the timeline's periods.
        /// </summary>
        public void UpdateDisplayToMatchTimeline(object sender, EventArgs e)
        {
            timelineForm.rowPanel.Controls.Clear();
            foreach (var period in timeline.TimelinePeriods)
            {
                AddRowControl(period.Start, period.End, timeline.GetTextFromValue(period.Value));
            }
            timelineForm.lblError.Visible = DisplayMessageOn.Contains(DisplayMessageTypes.AfterTimeline);
        }

        private PeriodRow AddRowControl(DateTime start, DateTime end, string value)
        {
            var row = new PeriodRow();
            foreach (var picker in new[] { row.dtpStart, row.dtpEnd })
            {
                picker.MinDate = timeline.MinValue;
                picker.MaxDate = timeline.MaxValue;
            }
            // The dates are set before the ValueChanged handlers are attached, so filling a new
            // row does not run the overlap check.
            row.dtpStart.Value = start;
            row.dtpEnd.Value = end;
            row.tbValue.Text = value;
            // Tag holds each picker's last accepted date, which DateChanged puts back when an edit
            // is refused.
            row.dtpStart.Tag = start;
            row.dtpEnd.Tag = end;
            row.dtpStart.ValueChanged += (sender, e) => DateChanged(row, row.dtpStart);
            row.dtpEnd.ValueChanged += (sender, e) => DateChanged(row, row.dtpEnd);
            row.bRemove.Click += (sender, e) => timelineForm.rowPanel.Controls.Remove(row);
            timelineForm.rowPanel.Controls.Add(row);
            return row;
        }

        private static bool Overlaps(PeriodRow a, PeriodRow b)
        {
            // Ranges are inclusive whole days. A row ending on 31 January overlaps one starting on
            // 31 January, but not one starting on 1 February.
            return a.dtpStart.Value.Date <= b.dtpEnd.Value.Date && b.dtpStart.Value.Date <= a.dtpEnd.Value.Date;
        }

        /// <summary>
        /// A changed date that brings its range into another row's is refused and put back.
        /// </summary>
        private void DateChanged(PeriodRow row, DateTimePicker picker)
        {
            // An edit is accepted only if the row still starts on or before its end and touches no
            // other row; the new date then becomes the Tag.
            if (row.dtpStart.Value.Date <= row.dtpEnd.Value.Date && !Rows.Any(other => other != row && Overlaps(row, other)))
            {
                picker.Tag = picker.Value;
                return;
            }
            ShowMessage(AddFailedErrorMessage, AddFailedErrorTitle);
            // Putting the old date back raises ValueChanged again, which runs this check once more
            // on the restored dates.
            picker.Value = (DateTime)picker.Tag;
        }

        /// <summary>
        /// Adds a row over the first dates that no row covers, up to the next row; refused when the
        /// rows leave no date free.
        /// </summary>
        public PeriodRow AddRow()
        {
            // Walks the rows in start order and moves start past each row that begins on or before
            // it. Example: with rows for 1–31 Jan and 1–31 Mar and MinValue 1 Jan, start moves to
            // 1 Feb, and the loop stops at the March row.
            DateTime start = timeline.MinValue.Date;
            foreach (var row in Rows.OrderBy(r => r.dtpStart.Value))
            {
                if (row.dtpStart.Value.Date > start)
                {
                    break;
                }
                start = row.dtpEnd.Value.Date.AddDays(1);
            }
            if (start > timeline.MaxValue)
            {
                ShowMessage(AddFailedTimelineFullMessage, AddFailedTimelineFullTitle);
                return null;
            }
            // The new row runs to the day before the next row (28 February in a non-leap year in
            // that example), or to MaxValue when no row follows. Its value starts blank.
            var next = Rows.Where(r => r.dtpStart.Value.Date > start).OrderBy(r => r.dtpStart.Value).FirstOrDefault();
            return AddRowControl(start, next == null ? timeline.MaxValue : next.dtpStart.Value.Date.AddDays(-1), string.Empty);
        }

        /// <summary>
        /// Hands the rows to the timeline and saves it; refused while a row has no value.
        /// </summary>
        public bool SaveRows()
        {
            if (Rows.Any(r => string.IsNullOrWhiteSpace(r.tbValue.Text)))
            {
                ShowMessage(ValueBlankErrorMessage, timelineForm.Text);
                return false;
            }
            var periods = Rows.Select(r => new TimelinePeriod<T> { Start = r.dtpStart.Value, End = r.dtpEnd.Value, Value = timeline.GetValueFromText(r.tbValue.Text.Trim()) }).ToList();
            // Replace raises TimelineChanged, which rebuilds the rows from the stored periods, now
            // in start order.
            timeline.Replace(periods);
            bool saved = timeline.Save();
            // Setting DialogResult closes the modal dialog with OK; the Save button's handler
            // discards the returned flag.
            timelineForm.DialogResult = DialogResult.OK;
            return saved;
        }

        private void ShowMessage(string message, string title)
        {
            MessageBox.Show(timelineForm, message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public DialogResult ShowManager()
        {
            return timelineForm.ShowDialog();
        }
    }
}
