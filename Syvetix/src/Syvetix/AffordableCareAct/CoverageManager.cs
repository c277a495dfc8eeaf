/*
 * Keeps a working list of coverages, each wrapped with the categories still open to it, and
 * rebalances those lists on each add, delete and category change. Entries sharing a code form a
 * group, and an add is refused once a code holds three. The first entry overall, and a new code's
 * first entry not loaded from the database, is made self-only; later entries take a free
 * non-self-only category. Non-self-only entries carry a group link to a self-only coverage, which
 * the manager then limits to self-only. Reading the sorted property links the coverages to one
 * another and stores a re-sorted list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.AffordableCareAct
{
	public class CoverageManager
	{
		/// <summary>
		/// Master order of categories; each available-categories list starts as a fresh copy of it,
		/// so removals never touch this list.
		/// </summary>
		private static readonly List<CoverageCategory> AllCategories = new List<CoverageCategory>
		{
			CoverageCategory.SelfOnly,
			CoverageCategory.SelfAndSpouse,
			CoverageCategory.SelfAndChildren,
			CoverageCategory.SelfAndFamily
		};

		/// <summary>
		/// The sorted property replaces this with a new list, so a list a caller got earlier is no
		/// longer the stored one.
		/// </summary>
		private List<CoverageInfoEx> activeCoverageInformations { get; set; } =
			new List<CoverageInfoEx>();

		public void ClearActiveCoverages()
		{
			activeCoverageInformations.Clear();
		}

		public List<CoverageInfoEx> ActiveCoverageInformationSortedABCByCode
		{
			// This getter has side effects: it maps each coverage against all active coverages,
			// then stores the list ordered by code, with ties keeping insertion order because
			// OrderBy is stable.
			get
			{
				foreach(CoverageInfoEx covEx in activeCoverageInformations)
				{
					covEx.CoverageInfo.MapThisCoverageToAssociatedCoverages(activeCoverageInformations.Select(x => x.CoverageInfo));
				}
				activeCoverageInformations = activeCoverageInformations.OrderBy(a => a.CoverageInfo.Code).ToList();
				return activeCoverageInformations;
			}
		}

		public List<CoverageInformation> ActiveEmployeeOnlyCoverageInfos
		{
			get
			{
				// An empty set returns a new empty list; otherwise reading this also re-maps and
				// re-sorts the stored list through the sorted property.
				if(activeCoverageInformations.Count > 0)
				{
					return ActiveCoverageInformationSortedABCByCode.Where(c => c.CoverageInfo.Category == CoverageCategory.SelfOnly).Select(cov => cov.CoverageInfo).ToList();
				}
				return new List<CoverageInformation>();
			}
		}

		public bool NoMoreOptionsLeft(CoverageInformation info, bool basedOnCountOnly = false)
		{
			// Three entries with the code count as full whatever the flag; with basedOnCountOnly
			// false, a self-only info also has no options left at any count.
			bool noMoreLeft = false;
			var infos = activeCoverageInformations.Where(c => c.CoverageInfo.Code == info.Code).ToList();
			if(infos.Count == 3)
			{
				noMoreLeft = true;
			}
			else if(!basedOnCountOnly && info.Category == CoverageCategory.SelfOnly)
			{
				noMoreLeft = true;
			}
			return noMoreLeft;
		}

		public void AddCoverageInfoToActiveCoverages(CoverageInformation coverageToAdd, bool fromDatabase = false)
		{
			// Checks the count only, so a code that already has three entries is ignored.
			if(NoMoreOptionsLeft(coverageToAdd, true))
			{
				return;
			}

			if(activeCoverageInformations.Count == 0)
			{
				// First add.
				coverageToAdd.Category = CoverageCategory.SelfOnly;
				// The very first entry gets self-only as its one choice; adding a second code
				// widens it again below.
				var covEx = new CoverageInfoEx()
				{
					CoverageInfo = coverageToAdd,
					AvailableCategories = new List<CoverageCategory> { CoverageCategory.SelfOnly },
					OriginalCategory = CoverageCategory.SelfOnly
				};
				activeCoverageInformations.Add(covEx);
				return;
			}
			else if(!activeCoverageInformations.Any(c => c.CoverageInfo.Code == coverageToAdd.Code) &&
				!fromDatabase)
			{
				// Not first, but first category coverage. Doesn't get my input on category.
				coverageToAdd.Category = CoverageCategory.SelfOnly;
				var availableCategories = new List<CoverageCategory>();
				availableCategories.AddRange(AllCategories.ToArray());
				var covEx = new CoverageInfoEx()
				{
					CoverageInfo = coverageToAdd,
					AvailableCategories = availableCategories,
					OriginalCategory = CoverageCategory.SelfOnly
				};
				activeCoverageInformations.Add(covEx);
				// The category was just set to self-only, so this always runs: the first self-only
				// entry still limited to one choice is given all four categories now that another
				// code exists.
				if(coverageToAdd.Category == CoverageCategory.SelfOnly)
				{
					List<CoverageInfoEx> acCovs = activeCoverageInformations.Where(c => c.AvailableCategories.Count == 1 && c.CoverageInfo.Category == CoverageCategory.SelfOnly).ToList();
					var acCov = acCovs.FirstOrDefault();

					if(acCov != null)
					{
						acCov.AvailableCategories = new List<CoverageCategory>();
						acCov.AvailableCategories.AddRange(AllCategories.ToArray());
					}
				}
				return;
			}
			else if(activeCoverageInformations.Count(c => c.CoverageInfo.Code == coverageToAdd.Code && c.CoverageInfo.Category == CoverageCategory.SelfOnly) > 0)
			{
				// 2nd EE found, no need to proceed.
				return;
			}

			// Reached when the add comes from the database or the code's existing entries include
			// no self-only one, since an existing self-only entry for the code ends the add above.
			// The category is still the caller's value here.
			if(coverageToAdd.Category == CoverageCategory.SelfOnly)
			{
				List<CoverageInfoEx> acCovs = activeCoverageInformations.Where(c => c.AvailableCategories.Count == 1 && c.CoverageInfo.Category == CoverageCategory.SelfOnly).ToList();
				var acCov = acCovs.FirstOrDefault();

				if(acCov != null)
				{
					acCov.AvailableCategories = new List<CoverageCategory>();
					acCov.AvailableCategories.AddRange(AllCategories.ToArray());
				}
			}
			// Candidates are the three non-self-only categories minus those the code already uses.
			// Example: the code holds SelfAndSpouse, so the candidates are SelfAndChildren and
			// SelfAndFamily.
			var possibleCategories = new List<CoverageCategory>();
			possibleCategories.AddRange(AllCategories.ToArray());
			possibleCategories.Remove(CoverageCategory.SelfOnly);
			
			activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToAdd.Code).ToList().ForEach(c => possibleCategories.Remove(c.CoverageInfo.Category));
			
			var eeGroupCode = coverageToAdd.EmployeeOnlyGroupCoverage;

			// Outside database loading the new entry copies the group link of the first existing
			// entry with its code; database rows keep their own link.
			if(!fromDatabase)
			{
				eeGroupCode = activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToAdd.Code).Select(cov => cov.CoverageInfo.EmployeeOnlyGroupCoverage).FirstOrDefault();
			}

			// With no category left the coverage is not added, but the code's entries are still
			// refreshed below.
			if(possibleCategories.Count > 0)
			{
				// Database rows keep their stored category; otherwise the first free one is taken.
				// In the example above SelfAndChildren is taken, leaving SelfAndFamily.
				coverageToAdd.Category = fromDatabase ? coverageToAdd.Category : possibleCategories[0];
				possibleCategories.Remove(coverageToAdd.Category);
				var availableCategories = new List<CoverageCategory>();
				availableCategories.AddRange(possibleCategories.ToArray());
				var covEx = new CoverageInfoEx()
				{
					CoverageInfo = coverageToAdd,
					AvailableCategories = availableCategories,
					OriginalCategory = coverageToAdd.Category
				};
				activeCoverageInformations.Add(covEx);
			}
			// Each entry of the code, the new one included when it was added, gets the same
			// remaining choices and the same group link.
			activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToAdd.Code).ToList().ForEach(c =>
			{
				c.AvailableCategories = new List<CoverageCategory>();
				c.AvailableCategories.AddRange(possibleCategories.ToArray());
				c.CoverageInfo.EmployeeOnlyGroupCoverage = eeGroupCode;
			});
			if(coverageToAdd.Category != CoverageCategory.SelfOnly)
			{
				// Expects a non-null group link; the self-only entry it points to is left with
				// self-only as its one choice.
				var eecov = activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToAdd.EmployeeOnlyGroupCoverage.Code && c.CoverageInfo.Category == CoverageCategory.SelfOnly).FirstOrDefault();
				if(eecov != null)
				{
					eecov.AvailableCategories = new List<CoverageCategory>() { CoverageCategory.SelfOnly };
				}
			}
		}

		public bool DeleteCoverageInforFromActiveCoverages(CoverageInformation coverageToDelete)
		{
			// A self-only coverage that another entry links to as its group is not removed, and
			// false is returned with nothing changed.
			if(coverageToDelete.Category == CoverageCategory.SelfOnly &&
				activeCoverageInformations.Any(c => c.CoverageInfo.EmployeeOnlyGroupCoverage == coverageToDelete && !(c.CoverageInfo.Equals(coverageToDelete))))
			{
				// If trying to delete EE only and others are referencing
				return false;
			}

			// Matches by code and category, not by object, so any entry with that pair is removed;
			// false when none matched.
			bool res = activeCoverageInformations.RemoveAll(c => c.CoverageInfo.Code == coverageToDelete.Code && c.CoverageInfo.Category == coverageToDelete.Category) > 0;

			if(res)
			{
				if(activeCoverageInformations.Count == 1)
				{
					// A lone survivor is offered self-only alone, the same state as after the very
					// first add.
					activeCoverageInformations[0].AvailableCategories = new List<CoverageCategory>() { CoverageCategory.SelfOnly };
				}
				else
				{
					// Survivors of the code share the categories none of them uses, and self-only
					// stays on offer only when one survivor remains. Example: with SelfAndSpouse
					// and SelfAndChildren, delete SelfAndChildren, and the survivor gets SelfOnly,
					// SelfAndChildren and SelfAndFamily.
					var possibleCategories = new List<CoverageCategory>();
					possibleCategories.AddRange(AllCategories.ToArray());
					activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToDelete.Code).ToList().ForEach(c =>
					{
						possibleCategories.Remove(c.CoverageInfo.Category);
					});
					if(activeCoverageInformations.Count(c => c.CoverageInfo.Code == coverageToDelete.Code) > 1)
					{
						possibleCategories.Remove(CoverageCategory.SelfOnly);
					}
					activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToDelete.Code).ToList().ForEach(c =>
					{
						c.AvailableCategories = new List<CoverageCategory>();
						c.AvailableCategories.AddRange(possibleCategories.ToArray());
					});
				}
			}
			return res;
		}

		public void UpdateCoverageInfoInActiveCoverages(CoverageInfoEx coverageToUpdate)
		{
			var possibleCategories = new List<CoverageCategory>();
			possibleCategories.AddRange(AllCategories.ToArray());

			// Leaving self-only drops every entry of the code, then re-adds the wrapper alone,
			// offering the other three categories and taking the new category as its original.
			if(coverageToUpdate.OriginalCategory == CoverageCategory.SelfOnly && coverageToUpdate.CoverageInfo.Category != CoverageCategory.SelfOnly)
			{
				// Changed from EE only to something else
				activeCoverageInformations.RemoveAll(c => c.CoverageInfo.Code == coverageToUpdate.CoverageInfo.Code);
				coverageToUpdate.OriginalCategory = coverageToUpdate.CoverageInfo.Category;
				possibleCategories.Remove(coverageToUpdate.CoverageInfo.Category);
				coverageToUpdate.AvailableCategories = possibleCategories;
				activeCoverageInformations.Add(coverageToUpdate);
				// Fix EE only availablecats
				if(activeCoverageInformations.Count(c => c.CoverageInfo.Category == CoverageCategory.SelfOnly) == 1)
				{
					// There was only one EE only before, so fix it to be alone
					coverageToUpdate.NeedToUpdateEEOnly = true;
					activeCoverageInformations.Where(c => c.CoverageInfo.Category == CoverageCategory.SelfOnly).FirstOrDefault().AvailableCategories = new List<CoverageCategory> { CoverageCategory.SelfOnly };
				}
				return;
			}
			else if(coverageToUpdate.OriginalCategory != CoverageCategory.SelfOnly && coverageToUpdate.CoverageInfo.Category == CoverageCategory.SelfOnly)
			{
				// Changed to this being the EE only
				var eeOnlyCov = activeCoverageInformations.Where(c => c.AvailableCategories.Count == 1 && c.CoverageInfo.Category == CoverageCategory.SelfOnly).FirstOrDefault();

				// Moving into self-only widens the single-choice self-only entry to all categories
				// only when no entry's group link points to its code.
				if(eeOnlyCov != null && !activeCoverageInformations.Any(c => c.CoverageInfo.EmployeeOnlyGroupCoverage.Code == eeOnlyCov.CoverageInfo.Code))
				{
					eeOnlyCov.AvailableCategories = new List<CoverageCategory>();
					eeOnlyCov.AvailableCategories.AddRange(possibleCategories.ToArray());
					coverageToUpdate.NeedToUpdateEEOnly = true;
				}
			}
			// Self-only to self-only changes nothing further.
			if(coverageToUpdate.OriginalCategory == CoverageCategory.SelfOnly && coverageToUpdate.CoverageInfo.Category == CoverageCategory.SelfOnly)
			{
				return;
			}
			// Free categories are the four minus those the code's entries use. Removing the
			// updated category again only matters when the wrapper is not among the active
			// entries.
			activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToUpdate.CoverageInfo.Code).ToList().ForEach(c =>
			{
				possibleCategories.Remove(c.CoverageInfo.Category);
			});
			if(possibleCategories.Count > 0)
			{
				possibleCategories.Remove(coverageToUpdate.CoverageInfo.Category);
			}

			// Each entry of the code takes its current category as its original, the shared free
			// list and the updated wrapper's group link.
			activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToUpdate.CoverageInfo.Code).ToList().ForEach(c =>
			{
				c.OriginalCategory = c.CoverageInfo.Category;
				c.AvailableCategories = new List<CoverageCategory>();
				c.AvailableCategories.AddRange(possibleCategories.ToArray());
				c.CoverageInfo.EmployeeOnlyGroupCoverage = coverageToUpdate.CoverageInfo.EmployeeOnlyGroupCoverage;
			});
			if(coverageToUpdate.CoverageInfo.Category != CoverageCategory.SelfOnly)
			{
				// Fix EE only available categories
				var _eeCov = activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToUpdate.CoverageInfo.EmployeeOnlyGroupCoverage.Code).FirstOrDefault();
				if(_eeCov != null)
				{
					_eeCov.AvailableCategories = new List<CoverageCategory>() { CoverageCategory.SelfOnly };
					coverageToUpdate.NeedToUpdateEEOnly = true;
				}
				// Each self-only entry is recomputed: limited to self-only while some
				// non-self-only entry links to its code, otherwise offered all four categories.
				activeCoverageInformations.Where(c => c.CoverageInfo.Category == CoverageCategory.SelfOnly).ToList().ForEach(EE =>
				{
					if(activeCoverageInformations.Any(nonEE => nonEE.CoverageInfo.Category != CoverageCategory.SelfOnly && nonEE.CoverageInfo.EmployeeOnlyGroupCoverage.Code == EE.CoverageInfo.Code))
					{
						EE.AvailableCategories = new List<CoverageCategory>() { CoverageCategory.SelfOnly };
						return;
					}
					else
					{
						EE.AvailableCategories = new List<CoverageCategory>();
						EE.AvailableCategories.AddRange(AllCategories.ToArray());
						return;
					}
				});
				// Set for any non-self-only result, even when no linked entry was found above.
				coverageToUpdate.NeedToUpdateEEOnly = true;
			}
		}
	}
}
