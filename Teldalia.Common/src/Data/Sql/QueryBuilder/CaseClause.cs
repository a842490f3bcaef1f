/*
 * Renders a simple SQL CASE expression with one WHEN branch and an optional ELSE. Each of the four
 * parts is an arbitrary object, formatted by QueryBuilderUtil.FormatSQLValue only when ToString is
 * called, so parts can be nested clauses, literals or plain values. _useElsePart alone decides
 * whether ELSE appears.
 */
using System;
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    public struct CaseClause : ISqlClause
    {
        private object _inputPart;
        private object _whenPart;
        private object _thenPart;
        private object _elsePart;

        private bool _useElsePart;

        /// <summary>
        /// Three-part form: no ELSE is emitted, so in SQL the expression yields NULL when the input
        /// matches no WHEN value.
        /// </summary>
        public CaseClause(object inputExpression, object whenExpression, object thenExpression)
            : this(inputExpression,whenExpression,thenExpression,null,false)
        {
        }

        /// <summary>
        /// Four-part form turns UseElsePart on regardless of the else value passed.
        /// </summary>
        public CaseClause(object inputExpression, object whenExpression, object thenExpression, object elseExpression)
            : this(inputExpression,whenExpression,thenExpression,elseExpression,true)
        {
        }

        public CaseClause(object inputExpression, object whenExpression, object thenExpression, object elseExpression, bool useElsePart)
        {
            _inputPart = inputExpression;
            _whenPart = whenExpression;
            _thenPart = thenExpression;
            _elsePart = elseExpression;

            _useElsePart = useElsePart;
        }

        public Object InputPart
        {
            get { return _inputPart; }
            set { _inputPart = value; }
        }

        public Object WhenPart
        {
            get { return _whenPart; }
            set { _whenPart = value; }
        }

        public Object ThenPart
        {
            get { return _thenPart; }
            set { _thenPart = value; }
        }

        public Object ElsePart
        {
            get { return _elsePart; }
            set { _elsePart = value; }
        }

        public bool UseElsePart
        {
            get { return _useElsePart; }
            set { _useElsePart = value; }
        }

        /// <summary>
        /// Example: input new ColumnClause("Status"), when 1, then 0, else 2 gives "CASE &lt;Status
        /// column name&gt; WHEN 1 THEN 0 ELSE 2 END". The integers are formatted by the
        /// invariant-culture default branch of FormatSQLValue.
        /// </summary>
        public string ToString(ISqlAdapter sqlAdapter)
        {
            if (!_useElsePart)
            {
                return string.Format("CASE {0} WHEN {1} THEN {2} END",
                    QueryBuilderUtil.FormatSQLValue(sqlAdapter, _inputPart),
                    QueryBuilderUtil.FormatSQLValue(sqlAdapter, _whenPart),
                    QueryBuilderUtil.FormatSQLValue(sqlAdapter, _thenPart));
            }
            else
            {
                return string.Format("CASE {0} WHEN {1} THEN {2} ELSE {3} END",
                    QueryBuilderUtil.FormatSQLValue(sqlAdapter, _inputPart),
                    QueryBuilderUtil.FormatSQLValue(sqlAdapter, _whenPart),
                    QueryBuilderUtil.FormatSQLValue(sqlAdapter, _thenPart),
                    QueryBuilderUtil.FormatSQLValue(sqlAdapter, _elsePart));
            }
        }
    }
}
