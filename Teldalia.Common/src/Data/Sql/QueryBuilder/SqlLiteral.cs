namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    /// <summary>
    /// SQL text written into a statement as it is.
    /// </summary>
    public class SqlLiteral
    {
        private string _value;

        public SqlLiteral(string value)
        {
            _value = value;
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override string ToString()
        {
            return _value;
        }
    }
}
