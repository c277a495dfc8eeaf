using System.Collections.Generic;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// An aggregated ALE group: companies under common control that count together.
    /// </summary>
    public class AcaAggregateGroup
    {
        public class Company
        {
            public string Name;
            public string ID;
            public string EIN;
            /// <summary>
            /// False when a query on the company's database was refused for the login.
            /// </summary>
            public bool UserHasDBPermissions = true;
        }

        public string Name;
        public List<Company> CompaniesInGroup = new List<Company>();

        public override string ToString()
        {
            return Name;
        }
    }
}
