using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Syvetix.TimeTools.Controls;

namespace Syvetix.TimeTools
{
    public enum OverlapPreventionMethod
    {
        /// <summary>
        /// Adding a period that overlaps another is refused.
        /// </summary>
        None,
        /// <summary>
        /// A new period overwrites the dates it covers, splitting a period it lands inside.
        /// </summary>
        OverwriteWithCreateNew,
    }

    public enum GapPreventionMethod
    {
        None,
    }

    public class TimelinePeriod<T>
    {
        public DateTime Start;
        public DateTime End;
        public T Value;
    }

    /// <summary>
    /// Values over dated periods between MinValue and MaxValue, compared by whole days; a date in
    /// no period reads as DefaultValue when UseDefaultValue is set.
    /// </summary>
    public class Timeline<T>
    {
        public object Tag;
        public DateTime MinValue = DateTime.MinValue;
        public DateTime MaxValue = DateTime.MaxValue;
        public T DefaultValue;
        public bool UseDefaultValue;
        public OverlapPreventionMethod OverlapPreventionMethod;
        public GapPreventionMethod GapPreventionMethod;
        public bool SmartMode;
        /// <summary>
        /// The periods in order of their start.
        /// </summary>
        public List<TimelinePeriod<T>> TimelinePeriods = new List<TimelinePeriod<T>>();

        public event EventHandler TimelineChanged;

        public void Add(T value, DateTime start, DateTime end)
        {
            Insert(value, start, end);
            TimelineChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Insert(T value, DateTime start, DateTime end)
        {
            if (start < MinValue || end > MaxValue || end < start)
            {
                throw new ArgumentOutOfRangeException("start", "The period must lie between " + MinValue + " and " + MaxValue + ".");
            }
            var overlapped = TimelinePeriods.Where(p => p.Start.Date <= end.Date && start.Date <= p.End.Date).ToList();
            if (overlapped.Count > 0 && OverlapPreventionMethod == OverlapPreventionMethod.None)
            {
                throw new InvalidOperationException("The period overlaps another period.");
            }
            foreach (var period in overlapped)
            {
                TimelinePeriods.Remove(period);
                if (period.Start.Date < start.Date)
                {
                    TimelinePeriods.Add(new TimelinePeriod<T> { Start = period.Start, End = start.Date.AddDays(-1), Value = period.Value });
                }
                if (period.End.Date > end.Date)
                {
                    TimelinePeriods.Add(new TimelinePeriod<T> { Start = end.Date.AddDays(1), End = period.End, Value = period.Value });
                }
            }
            TimelinePeriods.Add(new TimelinePeriod<T> { Start = start, End = end, Value = value });
            TimelinePeriods.Sort((a, b) => a.Start.CompareTo(b.Start));
        }

        public T Get(DateTime date)
        {
            var period = TimelinePeriods.FirstOrDefault(p => p.Start.Date <= date.Date && date.Date <= p.End.Date);
            if (period != null)
            {
                return period.Value;
            }
            return UseDefaultValue ? DefaultValue : default(T);
        }

        /// <summary>
        /// Replaces all periods with the given ones, as the editor hands them back, and tells the
        /// change once.
        /// </summary>
        public void Replace(IEnumerable<TimelinePeriod<T>> periods)
        {
            TimelinePeriods.Clear();
            foreach (var period in periods)
            {
                Insert(period.Value, period.Start, period.End);
            }
            TimelineChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stores the periods; the base timeline has no store.
        /// </summary>
        public virtual bool Save()
        {
            return false;
        }

        public virtual string GetTextFromValue(T input)
        {
            return Convert.ToString(input, CultureInfo.CurrentCulture);
        }

        public virtual T GetValueFromText(string input)
        {
            return (T)Convert.ChangeType(input, typeof(T), CultureInfo.CurrentCulture);
        }

        public virtual RowManager<T> GetRowManager()
        {
            return new RowManager<T>(this);
        }
    }
}
