/*
 * Holds coverage code strings grouped by coverage level, in one set for MinCov and one for MinVal;
 * these classes only store the lists and never fill or check them.
 */
using System.Collections.Generic;

namespace Syvetix.AffordableCareAct
{

	#region Coverage Codes for Individual Affordability Safe Harbors using MEC or MV
	
	public class CoverageCodes
	{
		/// <summary>
		/// Each list starts empty rather than null, so callers can add to it or search it at once,
		/// and nothing stops duplicates.
		/// </summary>
		public List<string> EmployeeOnlyCodes = new List<string>();
		public List<string> EmployeeSpouseCodes = new List<string>();
		public List<string> EmployeeFamilyCodes = new List<string>();
		public List<string> EmployeeChildrenCodes = new List<string>();
	}//CoverageCodes : Object

	
	public class CoverageCodesCollection
	{
		/// <summary>
		/// Both sets are created up front as separate objects, so their lists never share state.
		/// </summary>
		public CoverageCodes MinCovCodes = new CoverageCodes();
		public CoverageCodes MinValCodes = new CoverageCodes();
	}//public class CoverageCodesCollection
	
	#endregion Coverage Codes for Individual Affordability Safe Harbors using MEC or MV

}//namespace Syvetix.AffordableCareAct
