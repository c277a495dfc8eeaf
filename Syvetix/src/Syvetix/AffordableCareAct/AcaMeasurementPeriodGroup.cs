using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// A measurement period group: the employees whose class, union and work state are all among
    /// the group's values. A blank class or union is the value "None".
    /// </summary>
    public class AcaMeasurementPeriodGroup
    {
        public List<string> EmployeeClasses = new List<string>();
        public List<string> UnionCodes = new List<string>();
        public List<string> WorkStates = new List<string>();

        private static bool Holds(List<string> values, string value)
        {
            return values.Any(v => string.Equals(v.Trim(), (value ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public bool IsGroupMember(string employeeClass, string unionCode, string workState)
        {
            return Holds(EmployeeClasses, employeeClass) && Holds(UnionCodes, unionCode) && Holds(WorkStates, workState);
        }
    }
}
