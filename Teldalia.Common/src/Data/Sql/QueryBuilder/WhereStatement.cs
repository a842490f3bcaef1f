using System;
using System.Collections.Generic;
using System.Data.Common;
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    /// <summary>
    /// The conditions of a WHERE (or HAVING) part, grouped by level. Within a level each clause
    /// is joined to the one before it by its own LogicOperator. Levels are written in ascending
    /// order; a level after the first is put in parentheses and joined to the text before it by
    /// the LogicOperator of its first clause. For example level 1 {A, And B} and level 2
    /// {And C, Or D} give "A AND B AND (C OR D)". A clause whose operator is None joins as AND.
    /// </summary>
    public class WhereStatement
    {
        private SortedDictionary<int, List<WhereClause>> levels = new SortedDictionary<int, List<WhereClause>>();

        public ISqlAdapter SqlAdapter { get; set; }

        /// <summary>
        /// Number of levels that hold clauses.
        /// </summary>
        public int ClauseLevels
        {
            get { return levels.Count; }
        }

        public void Add(WhereClause clause)
        {
            Add(clause, 1);
        }

        public void Add(WhereClause clause, int level)
        {
            List<WhereClause> clauses;
            if (!levels.TryGetValue(level, out clauses))
            {
                clauses = new List<WhereClause>();
                levels.Add(level, clauses);
            }
            clauses.Add(clause);
        }

        public void Remove(Guid id)
        {
            foreach (int level in new List<int>(levels.Keys))
            {
                levels[level].RemoveAll(c => c.ID == id);
                if (levels[level].Count == 0)
                    levels.Remove(level);
            }
        }

        public void Clear()
        {
            levels.Clear();
        }

        public string BuildWhereStatement()
        {
            DbCommand cmd = null;
            return BuildWhereStatement(false, ref cmd);
        }

        /// <summary>
        /// With useCommand, the values of the clauses become parameters of cmd.
        /// </summary>
        public string BuildWhereStatement(bool useCommand, ref DbCommand cmd)
        {
            string result = string.Empty;
            foreach (List<WhereClause> clauses in levels.Values)
            {
                string levelText = string.Empty;
                foreach (WhereClause clause in clauses)
                {
                    if (levelText.Length > 0)
                        levelText += " " + LogicText(clause.LogicOperator) + " ";
                    levelText += clause.ToString(SqlAdapter, useCommand, ref cmd);
                }

                if (result.Length == 0)
                    result = levelText;
                else
                    result += " " + LogicText(clauses[0].LogicOperator) + " (" + levelText + ")";
            }
            return result + " ";
        }

        private static string LogicText(LogicOperator logic)
        {
            return logic == LogicOperator.Or ? "OR" : "AND";
        }
    }
}
