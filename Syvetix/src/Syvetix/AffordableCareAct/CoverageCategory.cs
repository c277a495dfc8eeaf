using System.ComponentModel;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// The four coverage tiers. Each tier goes by several names in the callers, which all stand
    /// for one value, so a name written by one file compares equal to another file's name for the
    /// same tier. The numeric order is employee, spouse, children, family.
    /// </summary>
    public enum CoverageCategory
    {
        [Description("Employee Only")]
        SelfOnly = 0,
        Employee = SelfOnly,
        Medical = SelfOnly,
        MinimumEssential = SelfOnly,

        [Description("Employee + Spouse")]
        SelfAndSpouse = 1,
        MinimumEssentialSpouse = SelfAndSpouse,

        [Description("Employee + Children")]
        SelfAndChildren = 2,
        MinimumEssentialChildren = SelfAndChildren,

        [Description("Employee + Family")]
        SelfAndFamily = 3,
        MinimumEssentialFamily = SelfAndFamily,
    }

    /// <summary>
    /// Pay frequencies with GP's stored numbers (DEDNFREQ, BNFTFREQ).
    /// </summary>
    public enum AcaFrequency
    {
        Weekly = 1,
        Biweekly = 2,
        Semimonthly = 3,
        Monthly = 4,
        Quarterly = 5,
        Semiannually = 6,
        Annually = 7,
        Miscellaneous = 8,
    }
}
