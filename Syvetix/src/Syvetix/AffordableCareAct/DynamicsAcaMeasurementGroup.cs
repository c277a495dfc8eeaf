/*
 * Reads and writes a company's measurement groups and their class, union and state values over a
 * connection the caller provides. Loading fills the groups first. When asked, it then sorts the
 * value rows into each group's lists by ValueType, through Values. Save writes the name, getting a
 * GroupID for a new group, and then replaces all of the group's value rows in the same
 * transaction. GroupID 0 marks a group not yet stored, including the default single group.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Syvetix.GSUtils;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// A measurement group of a company, kept in GS_AcaMeasurementGroups with its values (ValueType
    /// Class, Union or State) in GS_AcaMeasurementGroupValues.
    /// </summary>
    public class DynamicsAcaMeasurementGroup : AcaMeasurementPeriodGroup
    {
        /// <summary>
        /// The name of the one group that stands for the whole company when none is set up.
        /// </summary>
        public const string Default_Single_Group_Name = "All Employees";

        /// <summary>
        /// 0 until Save inserts the group.
        /// </summary>
        public int GroupID;
        public string GroupName;

        public override string ToString()
        {
            return GroupName;
        }

        /// <summary>
        /// The company's groups by name, with their values when loadValues is set; with
        /// addDefaultWhenNone, the default single group when none is stored.
        /// </summary>
        public static List<DynamicsAcaMeasurementGroup> GetDynamicsAcaMeasurementGroups(bool loadValues, bool addDefaultWhenNone, string groupName, SqlConnection conn)
        {
            var groups = new List<DynamicsAcaMeasurementGroup>();
            // When groupName is null it is sent as DBNull, so "@name IS NULL" holds and every
            // group is returned. Otherwise only the groups with that exact name are returned.
            using (var cmd = new SqlCommand("SELECT GroupID, GroupName FROM GS_AcaMeasurementGroups WHERE @name IS NULL OR GroupName = @name ORDER BY GroupName", conn))
            {
                cmd.Parameters.AddWithValue("@name", (object)groupName ?? System.DBNull.Value);
                using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        groups.Add(new DynamicsAcaMeasurementGroup { GroupID = reader.GetInt("GroupID"), GroupName = reader.GetString("GroupName") });
                    }
                }
            }
            if (loadValues)
            {
                // Reads the values of all groups. A row whose group was filtered out by name, or
                // is otherwise not loaded, finds no match and is skipped.
                using (var cmd = new SqlCommand("SELECT GroupID, ValueType, Value FROM GS_AcaMeasurementGroupValues", conn))
                using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var group = groups.FirstOrDefault(g => g.GroupID == reader.GetInt("GroupID"));
                        if (group != null)
                        {
                            // Values returns the group's own list, so Add fills the group
                            // directly.
                            group.Values(reader.GetString("ValueType")).Add(reader.GetString("Value"));
                        }
                    }
                }
            }
            if (addDefaultWhenNone && groups.Count == 0)
            {
                // The default group has GroupID 0 and empty lists. Because IsGroupMember needs a
                // match in all three lists, this group matches no employee.
                groups.Add(new DynamicsAcaMeasurementGroup { GroupName = Default_Single_Group_Name });
            }
            return groups;
        }

        /// <summary>
        /// The value list of a ValueType: Class, Union or State.
        /// </summary>
        public List<string> Values(string valueType)
        {
            // Any type other than "Class" or "Union", including an unknown one, maps to
            // WorkStates.
            return valueType == "Class" ? EmployeeClasses : valueType == "Union" ? UnionCodes : WorkStates;
        }

        /// <summary>
        /// Stores the group and replaces its values, in one transaction.
        /// </summary>
        public void Save(SqlConnection conn)
        {
            // BeginTransaction needs an open connection, so the caller must open it first.
            using (var trans = conn.BeginTransaction())
            {
                using (var cmd = new SqlCommand("", conn, trans))
                {
                    cmd.Parameters.AddWithValue("@name", GroupName);
                    if (GroupID == 0)
                    {
                        cmd.CommandText = "INSERT INTO GS_AcaMeasurementGroups (GroupName) VALUES (@name); SELECT SCOPE_IDENTITY()";
                        // The new ID is stored before the value rows are written, so those rows
                        // carry it.
                        GroupID = SqlUtils.ExecuteScalarInt(cmd);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@id", GroupID);
                        cmd.CommandText = "UPDATE GS_AcaMeasurementGroups SET GroupName = @name WHERE GroupID = @id";
                        cmd.ExecuteNonQuery();
                    }
                }
                // Removes every value row of the group first, so its stored values end up exactly
                // equal to the three lists, duplicates included.
                using (var cmd = new SqlCommand("DELETE FROM GS_AcaMeasurementGroupValues WHERE GroupID = @id", conn, trans))
                {
                    cmd.Parameters.AddWithValue("@id", GroupID);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "INSERT INTO GS_AcaMeasurementGroupValues (GroupID, ValueType, Value) VALUES (@id, @type, @value)";
                    cmd.Parameters.Add("@type", System.Data.SqlDbType.NVarChar, 20);
                    cmd.Parameters.Add("@value", System.Data.SqlDbType.NVarChar, 50);
                    // Writes one row per value, in list order: all classes, then unions, then
                    // states. For example, classes ["FT", "PT"], unions ["None"] and states ["TX"]
                    // give four rows.
                    foreach (string valueType in new[] { "Class", "Union", "State" })
                    {
                        foreach (string value in Values(valueType))
                        {
                            // The one command is reused for every insert, with only the parameter
                            // values changed.
                            cmd.Parameters["@type"].Value = valueType;
                            cmd.Parameters["@value"].Value = value;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                // The name and the values are committed together. If anything fails first, the
                // transaction is rolled back when disposed.
                trans.Commit();
            }
        }
    }
}
