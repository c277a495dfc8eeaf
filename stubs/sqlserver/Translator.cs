// Part of the SQL Server stand-in: rewrites the T-SQL that the project sends into MariaDB's
// MSSQL mode, only as far as the project's statements and schema script need.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

public static class Translator
{
    private static readonly (Regex, string)[] Rules =
    {
        (new Regex(@"(WITH\s*)?\(\s*NOLOCK\s*\)", RegexOptions.IgnoreCase), ""),
        (new Regex(@"(\[[^\]]+\]|\b\w+)\s*\.\s*(\[dbo\]|dbo)?\s*\.", RegexOptions.IgnoreCase), "$1."),
        (new Regex(@"(\[dbo\]|\bdbo)\s*\.", RegexOptions.IgnoreCase), ""),
        (new Regex(@"\bISNULL\s*\(", RegexOptions.IgnoreCase), "IFNULL("),
        (new Regex(@"\bSCOPE_IDENTITY\s*\(\s*\)", RegexOptions.IgnoreCase), "LAST_INSERT_ID()"),
        (new Regex(@"\bGETDATE\s*\(\s*\)", RegexOptions.IgnoreCase), "NOW()"),
        (new Regex(@"\bIDENTITY\s*\(\s*1\s*,\s*1\s*\)", RegexOptions.IgnoreCase), "AUTO_INCREMENT"),
        (new Regex(@"\bnvarchar\s*\(\s*max\s*\)", RegexOptions.IgnoreCase), "LONGTEXT"),
        (new Regex(@"\bDB_NAME\s*\(\s*\)", RegexOptions.IgnoreCase), "DATABASE()"),
    };

    private static readonly Regex DateLiteral = new Regex(@"^(\d{1,2})/(\d{1,2})/(\d{4})$");

    public static string Translate(string sql)
    {
        var outside = new StringBuilder();
        var result = new StringBuilder();
        int i = 0;
        // String literals are kept as they are (a M/d/yyyy date turned to ISO); rules apply to
        // the text between them.
        while (i < sql.Length)
        {
            if (sql[i] != '\'')
            {
                outside.Append(sql[i++]);
                continue;
            }
            int end = i + 1;
            while (end < sql.Length && !(sql[end] == '\'' && (end + 1 >= sql.Length || sql[end + 1] != '\'')))
            {
                end += sql[end] == '\'' ? 2 : 1;
            }
            string literal = sql.Substring(i, Math.Min(end + 1, sql.Length) - i);
            result.Append(Concatenation(Apply(outside.ToString())));
            outside.Clear();
            var date = DateLiteral.Match(literal.Trim('\''));
            if (date.Success)
            {
                literal = "'" + new DateTime(int.Parse(date.Groups[3].Value), int.Parse(date.Groups[1].Value), int.Parse(date.Groups[2].Value)).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
            }
            result.Append(literal);
            i = end + 1;
            // A + right after a literal is a string concatenation.
            int next = i;
            while (next < sql.Length && char.IsWhiteSpace(sql[next])) next++;
            if (next < sql.Length && sql[next] == '+')
            {
                result.Append(sql, i, next - i).Append("||");
                i = next + 1;
            }
        }
        result.Append(Apply(outside.ToString()));
        return result.ToString();
    }

    // A + that stands right before a literal is a string concatenation.
    private static string Concatenation(string text)
    {
        var match = Regex.Match(text, @"\+\s*$");
        return match.Success ? text.Substring(0, match.Index) + "||" + match.Value.Substring(1) : text;
    }

    private static string Apply(string text)
    {
        foreach (var (regex, replacement) in Rules)
        {
            text = regex.Replace(text, replacement);
        }
        return text;
    }
}
