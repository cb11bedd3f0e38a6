using System.Text.RegularExpressions;

namespace Flow.Stubs.SqlServer;

// Rewrites the T-SQL that SqlClient sends (and the schema/seed scripts) into SQLite's dialect, only where the two differ.
internal static class TSql
{
    private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

    public static string ToSqlite(string sql, ISet<string> bigintIdentityColumns)
    {
        // DDL: IDENTITY keys become SQLite rowid aliases; bigint ones are remembered so that they are still sent as bigint
        sql = Regex.Replace(sql, @"\[(\w+)\]\s+bigint\s+IDENTITY(\s*\(\s*\d+\s*,\s*\d+\s*\))?", m =>
        {
            bigintIdentityColumns.Add(m.Groups[1].Value);
            return $"[{m.Groups[1].Value}] INTEGER";
        }, Options);
        sql = Regex.Replace(sql, @"\bint\s+IDENTITY(\s*\(\s*\d+\s*,\s*\d+\s*\))?", "INTEGER", Options);
        sql = Regex.Replace(sql, @"\(\s*max\s*\)", "", Options);

        // SET NOCOUNT ON, SET IMPLICIT_TRANSACTIONS OFF, SET IDENTITY_INSERT [X] ON ...
        sql = Regex.Replace(sql, @"\bSET\s+\w+(\s+[\w.\[\]]+)?\s+(ON|OFF)\b\s*;?", "", Options);
        sql = Regex.Replace(sql, @"(?<![\w'])N'", "'");
        sql = Regex.Replace(sql, @"\b0x([0-9A-Fa-f]+)\b", "X'$1'");
        sql = Regex.Replace(sql, @"\bOFFSET\s+(\S+)\s+ROWS\s+FETCH\s+NEXT\s+(\S+)\s+ROWS\s+ONLY\b", "LIMIT $2 OFFSET $1", Options);

        // SELECT TOP(n) ... → SELECT ... LIMIT n, at the end of that SELECT
        Match match;
        while ((match = Regex.Match(sql, @"\bTOP\s*\(\s*([^)]+?)\s*\)\s*", Options)).Success)
        {
            int end = EndOfStatement(sql, match.Index + match.Length);
            sql = sql[..match.Index] + sql[(match.Index + match.Length)..end] + $" LIMIT {match.Groups[1].Value}" + sql[end..];
        }

        // INSERT ... OUTPUT INSERTED.[X] VALUES (...) → INSERT ... VALUES (...) RETURNING [X]; UPDATE ... OUTPUT 1 WHERE ... likewise
        while ((match = Regex.Match(sql, @"\bOUTPUT\s+(.+?)\s+(?=VALUES\b|WHERE\b|SELECT\b|DEFAULT\b|FROM\b)", Options)).Success)
        {
            string columns = Regex.Replace(match.Groups[1].Value, @"\b(INSERTED|DELETED)\.", "", Options);
            sql = sql[..match.Index] + sql[(match.Index + match.Length)..];
            int end = EndOfStatement(sql, match.Index);
            sql = sql[..end] + $" RETURNING {columns}" + sql[end..];
        }

        // A statement that T-SQL lets follow without ';': a SELECT after a blank line, outside brackets
        sql = Regex.Replace(sql, @"\n[ \t\r]*\n(?=\s*SELECT\b)", m =>
        {
            int end = EndOfStatement(sql, m.Index);
            return end == sql.Length || sql[end] == ';' ? ";" + m.Value : m.Value;
        }, Options);

        // DECLARE @T AS TABLE(...) → a temporary table [T]
        while ((match = Regex.Match(sql, @"\bDECLARE\s+@(\w+)\s+(AS\s+)?TABLE\s*\(", Options)).Success)
        {
            string name = match.Groups[1].Value;
            int close = EndOfStatement(sql, match.Index + match.Length);
            string columns = sql[(match.Index + match.Length)..close];
            sql = sql[..match.Index] + $"DROP TABLE IF EXISTS temp.[{name}]; CREATE TEMP TABLE [{name}] ({columns})" + sql[(close + 1)..];
            sql = Regex.Replace(sql, $@"@{name}\b", $"[{name}]");
        }

        return sql;
    }

    // The index of the ';' or unmatched ')' that ends the statement or subquery which contains position start
    private static int EndOfStatement(string sql, int start)
    {
        int depth = 0;
        for (int i = start; i < sql.Length; i++)
        {
            char c = sql[i];
            if (c == '\'' || c == '[')
            {
                char close = c == '\'' ? '\'' : ']';
                i = sql.IndexOf(close, i + 1);
                if (i < 0)
                    return sql.Length;
            }
            else if (c == '(')
                depth++;
            else if (c == ')' && depth-- == 0)
                return i;
            else if (c == ';' && depth == 0)
                return i;
        }
        return sql.Length;
    }
}
