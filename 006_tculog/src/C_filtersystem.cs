using System;
using System.Collections.Generic;

namespace tcu_log
{
  /// <summary>
  /// Evaluates a filter table on a log entry. Each row is one condition: the entry's index must be
  /// the row's index (0 = every index); if a comparison is chosen, the chosen field (argument),
  /// combined with logical_value by the mask operation (logical), is compared with value64. Rows
  /// are linked by bool_link (0 AND, 1 OR; AND binds stronger) and grouped by brackets.
  /// An empty table lets every entry pass.
  /// </summary>
  public class C_filtersystem
  {
    /// <summary>The order of the fields in cb_argument.</summary>
    public enum Argument
    {
      FzModNr, CodePos, LB_Info, HB_Info, MB_Info, TB_Info, value32,
      LB_Info_prev, HB_Info_prev, MB_Info_prev, TB_Info_prev, value32_prev,
      LB_Info_next, HB_Info_next, MB_Info_next, TB_Info_next, value32_next, position
    }

    // tokens: a filterRow (condition), "(", ")", "AND", "OR"
    List<object> tokens = new List<object>();
    public string error = "";
    int pos;
    C_tcu_log log;

    public C_filtersystem(AppDataSet.filterDataTable table)
    {
      int depth = 0;
      foreach (AppDataSet.filterRow row in table.Rows)
      {
        if (row.RowState == System.Data.DataRowState.Deleted) continue;
        if (tokens.Count > 0) tokens.Add(last.bool_link == 1 ? "OR" : "AND");
        if (row.bracket_open) { tokens.Add("("); depth++; }
        tokens.Add(row);
        if (row.bracket_close) { tokens.Add(")"); depth--; }
        if (depth < 0) error = ")";
        last = row;
      }
      if (depth > 0) error = "(";
    }
    AppDataSet.filterRow last;

    public bool check(C_tcu_log log)
    {
      if (tokens.Count == 0 || error != "") return true;
      this.log = log;
      pos = 0;
      return orExpr();
    }

    bool orExpr()
    {
      bool r = andExpr();
      while (pos < tokens.Count && "OR".Equals(tokens[pos]))
      {
        pos++;
        r |= andExpr();
      }
      return r;
    }

    bool andExpr()
    {
      bool r = primary();
      while (pos < tokens.Count && "AND".Equals(tokens[pos]))
      {
        pos++;
        r &= primary();
      }
      return r;
    }

    bool primary()
    {
      object t = tokens[pos++];
      if ("(".Equals(t))
      {
        bool r = orExpr();
        pos++;  // ")"
        return r;
      }
      return condition((AppDataSet.filterRow)t);
    }

    bool condition(AppDataSet.filterRow row)
    {
      if (row.index != 0 && row.index != log.index) return false;
      if (row.compare <= 0) return true;
      long v = field((Argument)row.argument);
      switch (row.logical)
      {
        case 1: v &= row.logical_value; break;
        case 2: v |= row.logical_value; break;
        case 3: v ^= row.logical_value; break;
      }
      switch (row.compare)
      {
        case 1: return v == row.value64;
        case 2: return v != row.value64;
        case 3: return v < row.value64;
        case 4: return v <= row.value64;
        case 5: return v > row.value64;
        case 6: return v >= row.value64;
      }
      return true;
    }

    long field(Argument a)
    {
      switch (a)
      {
        case Argument.FzModNr: return log.FzModNr;
        case Argument.CodePos: return log.CodePos;
        case Argument.LB_Info: return log.LB_Info;
        case Argument.HB_Info: return log.HB_Info;
        case Argument.MB_Info: return log.MB_Info;
        case Argument.TB_Info: return log.TB_Info;
        case Argument.value32: return log.value32;
        case Argument.LB_Info_prev: return log.LB_Info_prev;
        case Argument.HB_Info_prev: return log.HB_Info_prev;
        case Argument.MB_Info_prev: return log.MB_Info_prev;
        case Argument.TB_Info_prev: return log.TB_Info_prev;
        case Argument.value32_prev: return log.value32_prev;
        case Argument.LB_Info_next: return log.LB_Info_next;
        case Argument.HB_Info_next: return log.HB_Info_next;
        case Argument.MB_Info_next: return log.MB_Info_next;
        case Argument.TB_Info_next: return log.TB_Info_next;
        case Argument.value32_next: return log.value32_next;
        default: return log.position;
      }
    }
  }
}
