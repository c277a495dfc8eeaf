/*
 * Wraps one coverage with the categories it may still switch to, its last settled category, and a
 * flag the manager sets after changing self-only entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Windows.Forms;

namespace Syvetix.AffordableCareAct
{
	public class CoverageInfoEx
	{
		public List<CoverageCategory> AvailableCategories;

		public CoverageInformation CoverageInfo;

		public CoverageCategory OriginalCategory;

		public bool NeedToUpdateEEOnly;

		public static int SortCompare(CoverageInfoEx c1, CoverageInfoEx c2)
		{
			int result;
			
			// Null entries sort after non-null ones, and two nulls return 1.
			if (c1 == null)
			{
				result = 1;
			}
			else if (c2 == null)
			{
				result = -1;
			}
			else
			{
				result = c1.CoverageInfo.Code.CompareTo(c2.CoverageInfo.Code);
			}
			return result;
		}

	}
}
