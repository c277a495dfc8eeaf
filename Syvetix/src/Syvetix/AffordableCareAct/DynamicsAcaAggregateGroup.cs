/*
 * Loads and stores aggregated ALE groups and their member companies in tables of a named system
 * database. Both static methods use a connection the caller supplies and open it if needed.
 * Loading reads the groups and then the companies, attaching each company row to its group by ID.
 * Saving rewrites membership in full: in one transaction it clears the company rows of every
 * stored group, removes the deleted groups, inserts the new groups to get their IDs, and then
 * inserts every group's companies again.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Syvetix.GSUtils;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// An aggregated ALE group kept in the system database's GS_AcaAggGroups and
    /// GS_AcaAggGroupCompanies.
    /// </summary>
    public class DynamicsAcaAggregateGroup : AcaAggregateGroup
    {
        /// <summary>
        /// The database whose tables hold this group. Each group is saved to its own SystemDB.
        /// </summary>
        public string SystemDB;
        /// <summary>
        /// 0 until the group is first saved.
        /// </summary>
        public int AggGroupID;

        public DynamicsAcaAggregateGroup(string sysDB, string name)
        {
            SystemDB = sysDB;
            Name = name;
        }

        /// <summary>
        /// Builds a three-part name that falls back to the default schema. The database name is
        /// trimmed and bracket-quoted, with any "]" doubled so it stays inside the brackets. For
        /// example, "Sys]DB " becomes "[Sys]]DB]..GS_AcaAggGroups".
        /// </summary>
        private static string Table(string sysDB, string table)
        {
            return "[" + sysDB.Trim().Replace("]", "]]") + "].." + table;
        }

        private static void EnsureOpen(SqlConnection con)
        {
            // Opens only a connection that is not already open, so the caller's open connection is
            // reused as it is.
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
        }

        public static List<DynamicsAcaAggregateGroup> GetDynamicsAcaAggregateGroups(string sysDB, SqlConnection con)
        {
            EnsureOpen(con);
            var groups = new List<DynamicsAcaAggregateGroup>();
            using (var cmd = new SqlCommand("SELECT AggGroupID, Name FROM " + Table(sysDB, "GS_AcaAggGroups") + " ORDER BY Name", con))
            using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Groups come out ordered by name, each still without companies until the next
                    // query.
                    groups.Add(new DynamicsAcaAggregateGroup(sysDB, reader.GetString("Name")) { AggGroupID = reader.GetInt("AggGroupID") });
                }
            }
            using (var cmd = new SqlCommand("SELECT AggGroupID, CompanyID, CompanyName, EIN FROM " + Table(sysDB, "GS_AcaAggGroupCompanies") + " ORDER BY CompanyName", con))
            using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Each company row is matched to its group by ID. A row whose AggGroupID is
                    // not among the loaded groups is skipped.
                    var group = groups.FirstOrDefault(g => g.AggGroupID == reader.GetInt("AggGroupID"));
                    if (group != null)
                    {
                        group.CompaniesInGroup.Add(new Company { ID = reader.GetString("CompanyID"), Name = reader.GetString("CompanyName"), EIN = reader.GetString("EIN") });
                    }
                }
            }
            return groups;
        }

        /// <summary>
        /// Stores every group with its member companies, and removes the deleted groups, in one
        /// transaction.
        /// </summary>
        public static void SaveDynamicsAcaAggregateGroups(List<DynamicsAcaAggregateGroup> groups, List<DynamicsAcaAggregateGroup> deletedGroups, SqlConnection con)
        {
            EnsureOpen(con);
            using (SqlTransaction trans = con.BeginTransaction())
            {
                // Clears the membership of every group that already has an ID, kept or deleted. A
                // kept group then ends up with exactly the companies it holds in memory now, since
                // they are all inserted again below.
                foreach (var group in deletedGroups.Concat(groups).Where(g => g.AggGroupID > 0))
                {
                    using (var cmd = new SqlCommand("DELETE FROM " + Table(group.SystemDB, "GS_AcaAggGroupCompanies") + " WHERE AggGroupID = @id", con, trans))
                    {
                        cmd.Parameters.AddWithValue("@id", group.AggGroupID);
                        cmd.ExecuteNonQuery();
                    }
                }
                // Group rows are removed only after their company rows are gone, so no company row
                // is left naming a removed group.
                foreach (var group in deletedGroups.Where(g => g.AggGroupID > 0))
                {
                    using (var cmd = new SqlCommand("DELETE FROM " + Table(group.SystemDB, "GS_AcaAggGroups") + " WHERE AggGroupID = @id", con, trans))
                    {
                        cmd.Parameters.AddWithValue("@id", group.AggGroupID);
                        cmd.ExecuteNonQuery();
                    }
                }
                foreach (var group in groups)
                {
                    // AggGroupID 0 marks a group never stored. SCOPE_IDENTITY returns the new ID,
                    // and it is stored on the object before its companies are inserted under it.
                    if (group.AggGroupID == 0)
                    {
                        using (var cmd = new SqlCommand("INSERT INTO " + Table(group.SystemDB, "GS_AcaAggGroups") + " (Name) VALUES (@name); SELECT SCOPE_IDENTITY()", con, trans))
                        {
                            cmd.Parameters.AddWithValue("@name", group.Name);
                            group.AggGroupID = SqlUtils.ExecuteScalarInt(cmd);
                        }
                    }
                    foreach (var company in group.CompaniesInGroup)
                    {
                        using (var cmd = new SqlCommand("INSERT INTO " + Table(group.SystemDB, "GS_AcaAggGroupCompanies") + " (AggGroupID, CompanyID, CompanyName, EIN) VALUES (@id, @company, @name, @ein)", con, trans))
                        {
                            cmd.Parameters.AddWithValue("@id", group.AggGroupID);
                            // A null ID, name or EIN is written as an empty string.
                            cmd.Parameters.AddWithValue("@company", company.ID ?? string.Empty);
                            cmd.Parameters.AddWithValue("@name", company.Name ?? string.Empty);
                            cmd.Parameters.AddWithValue("@ein", company.EIN ?? string.Empty);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                // Nothing is kept unless every step succeeds. If an exception comes before Commit,
                // disposing the transaction rolls it back.
                trans.Commit();
            }
        }
    }
}
