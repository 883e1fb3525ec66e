// Stand-in for SQL Server's System.Data.SqlClient.SqlDataAdapter, which can't be had here. It runs
// the program's T-SQL on PostgreSQL through Npgsql, after rewriting what PostgreSQL doesn't take.
// It holds only the members that the program calls, and is compiled into the program's assembly.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Npgsql;

namespace System.Data.SqlClient
{
  public class SqlDataAdapter
  {
    public NpgsqlCommand SelectCommand { get; }

    public SqlDataAdapter(string selectCommandText, string selectConnectionString)
    {
      this.SelectCommand = new NpgsqlCommand(SqlDataAdapter.Rewrite(selectCommandText), new NpgsqlConnection(selectConnectionString));
    }

    public int Fill(DataTable dataTable)
    {
      return new NpgsqlDataAdapter(this.SelectCommand).Fill(dataTable);
    }

    /// <summary>
    /// TOP (100) PERCENT goes, GETDATE() becomes LOCALTIMESTAMP, LIKE ignores case as SQL Server's
    /// default collation does, CONVERT becomes CAST or to_char, and a UNION that is ordered by
    /// expressions is ordered from outside, where its output names are columns.
    /// </summary>
    private static string Rewrite(string sql)
    {
      sql = Regex.Replace(sql, @"\bTOP\s*\(\s*100\s*\)\s*PERCENT\b", "", RegexOptions.IgnoreCase);
      sql = Regex.Replace(sql, @"\bGETDATE\(\)", "LOCALTIMESTAMP", RegexOptions.IgnoreCase);
      sql = Regex.Replace(sql, @"\bLIKE\b", "ILIKE", RegexOptions.IgnoreCase);
      sql = SqlDataAdapter.RewriteConvert(sql);
      int orderBy = sql.LastIndexOf(" ORDER BY ", StringComparison.OrdinalIgnoreCase);
      if (orderBy >= 0 && sql.IndexOf(" UNION ", 0, orderBy, StringComparison.OrdinalIgnoreCase) >= 0)
        sql = "SELECT * FROM (" + sql.Substring(0, orderBy) + ") AS u" + sql.Substring(orderBy);
      return sql;
    }

    /// <summary>
    /// CONVERT(type, expr) becomes CAST(expr AS type); CONVERT(type, expr, 111) and
    /// CONVERT(type, expr, 112) become to_char(expr, 'YYYY/MM/DD') and to_char(expr, 'YYYYMMDD').
    /// </summary>
    private static string RewriteConvert(string sql)
    {
      Match match = Regex.Match(sql, @"\bCONVERT\s*\(", RegexOptions.IgnoreCase);
      if (!match.Success)
        return sql;
      List<string> argumentos = new List<string>();
      int inicio = match.Index + match.Length;
      int nivel = 0;
      int index = inicio;
      for (; nivel >= 0; ++index)
      {
        if (sql[index] == '(')
          ++nivel;
        else if (sql[index] == ')')
          --nivel;
        if (nivel < 0 || sql[index] == ',' && nivel == 0)
        {
          argumentos.Add(sql.Substring(inicio, index - inicio).Trim());
          inicio = index + 1;
        }
      }
      string expresion = SqlDataAdapter.RewriteConvert(argumentos[1]);
      string reemplazo = argumentos.Count == 2 ? "CAST(" + expresion + " AS " + argumentos[0] + ")" : "to_char(" + expresion + (argumentos[2] == "111" ? ", 'YYYY/MM/DD')" : ", 'YYYYMMDD')");
      return sql.Substring(0, match.Index) + reemplazo + SqlDataAdapter.RewriteConvert(sql.Substring(index));
    }
  }
}
