/*
 * Schedule B deposit data takes two shapes. ScheduleB holds one dated amount for a company, while
 * ScheduleBMonthlyAmounts spreads one month over fixed per-day fields, which Form941ScheduleBInfo
 * uses three times per quarter.
 */
using System;

namespace TORVORIO.Messaging.Objects.Nine4x.Nine41
{
    public class ScheduleB
    {
        public string CompanyID { get; set; }
        /// <summary>
        /// Date is not nullable, so an unset entry reads as DateTime.MinValue.
        /// </summary>
        public DateTime Date { get; set; }
        public decimal Amount { get; set; }
    }
    public class ScheduleBMonthlyAmounts
    {
        /// <summary>
        /// Thirty-one fixed fields cover every possible day number; in a 30-day month, Day31Amount
        /// simply keeps its default of 0 unless something sets it.
        /// </summary>
        public decimal Day1Amount { get; set; }
        public decimal Day2Amount { get; set; }
        public decimal Day3Amount { get; set; }
        public decimal Day4Amount { get; set; }
        public decimal Day5Amount { get; set; }
        public decimal Day6Amount { get; set; }
        public decimal Day7Amount { get; set; }
        public decimal Day8Amount { get; set; }
        public decimal Day9Amount { get; set; }
        public decimal Day10Amount { get; set; }
        public decimal Day11Amount { get; set; }
        public decimal Day12Amount { get; set; }
        public decimal Day13Amount { get; set; }
        public decimal Day14Amount { get; set; }
        public decimal Day15Amount { get; set; }
        public decimal Day16Amount { get; set; }
        public decimal Day17Amount { get; set; }
        public decimal Day18Amount { get; set; }
        public decimal Day19Amount { get; set; }
        public decimal Day20Amount { get; set; }
        public decimal Day21Amount { get; set; }
        public decimal Day22Amount { get; set; }
        public decimal Day23Amount { get; set; }
        public decimal Day24Amount { get; set; }
        public decimal Day25Amount { get; set; }
        public decimal Day26Amount { get; set; }
        public decimal Day27Amount { get; set; }
        public decimal Day28Amount { get; set; }
        public decimal Day29Amount { get; set; }
        public decimal Day30Amount { get; set; }
        public decimal Day31Amount { get; set; }
    }
}
