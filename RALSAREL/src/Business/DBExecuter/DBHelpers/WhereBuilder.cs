/*
 * Collects comparison conditions in a queue and renders them, in insertion order, into
 * parameterized SQL condition text. The parameter list is filled in step with that text.
 * AddOperation enqueues PrefixOperations entries, and BuildQueryString dequeues them, writing a
 * placeholder for each value and adding a matching SqlParameter. BuildQuery runs the rendering and
 * packs the text with the collected parameters into a SqlFilter. Rendering empties the queue, so
 * each built condition can be produced only once.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

namespace RALSAREL.Business.DBExecuter.DBHelpers
{
    public class WhereBuilder
    {
        /// <summary>
        /// Consumed by BuildQueryString. Once built, it stays empty until new operations are added.
        /// </summary>
        private readonly Queue<PrefixOperations> prefixQuery;
        private List<DbParameter> QueryParams;

        public WhereBuilder()
        {
            prefixQuery = new Queue<PrefixOperations>();
            QueryParams = new List<DbParameter>();
        }

        /// <summary>
        /// The first condition is queued with LogicalOperator.Dummy so that no joining word is
        /// written in front of it. QueryParams is created afterwards, which is fine because
        /// AddOperation does not touch it.
        /// </summary>
        public WhereBuilder(WhereOperator WhereOperant, string ObjectName, object ObjectValue)
        {
            prefixQuery = new Queue<PrefixOperations>();
            AddOperation(LogicalOperator.Dummy, WhereOperant, ObjectName, ObjectValue);
            QueryParams = new List<DbParameter>();
        }

        /// <summary>
        /// Every entry added here is marked NotationOperants.Standart, so it is rendered as a
        /// single comparison with its own parameter.
        /// </summary>
        public void AddOperation(LogicalOperator LogicalOperant, WhereOperator WhereOperant, string ObjectName,
            object ObjectValue)
        {
            var temp = new PrefixOperations();
            temp.LogicalOperant = LogicalOperant;
            temp.ObjectName = ObjectName;
            temp.ObjectValue = ObjectValue;
            temp.WhereOperant = WhereOperant;
            temp.OperantType = NotationOperants.Standart;
            prefixQuery.Enqueue(temp);
        }

        public string BuildQueryString()
        {
            var stringWhereQuery = string.Empty;


            // Each call starts a new parameter list. After a call has drained the queue, a second
            // call returns an empty string and an empty list.
            QueryParams = new List<DbParameter>();

            while (prefixQuery.Count != 0)
            {
                var temp = prefixQuery.Dequeue();
                if (temp.OperantType == NotationOperants.Standart)
                {
                    if (temp.LogicalOperant != LogicalOperator.Dummy)
                    {
                        // Writes the enum member's name as the joining word, padded with spaces.
                        // Dummy writes nothing.
                        stringWhereQuery += string.Format(" {0} ", temp.LogicalOperant);
                    }

                    stringWhereQuery += string.Format(" {0} ", temp.ObjectName);

                    // WhereOperator values other than these six add no comparison symbol to the
                    // text.
                    switch (temp.WhereOperant)
                    {
                        case WhereOperator.Equal:
                            stringWhereQuery += string.Format(" {0} ", "=");
                            break;
                        case WhereOperator.NotEqual:
                            stringWhereQuery += string.Format(" {0} ", "<>");
                            break;
                        case WhereOperator.LesserThan:
                            stringWhereQuery += string.Format(" {0} ", "<");
                            break;
                        case WhereOperator.GreaterThan:
                            stringWhereQuery += string.Format(" {0} ", ">");
                            break;
                        case WhereOperator.LesserEqualThan:
                            stringWhereQuery += string.Format(" {0} ", "<=");
                            break;
                        case WhereOperator.GrearerEqualThan:
                            stringWhereQuery += string.Format(" {0} ", ">=");
                            break;
                        default:
                            break;
                    }


                    // The placeholder index is the current list count, taken before the Add below.
                    // The object initializer reads the same count, so text and parameter name
                    // match. Example: (Dummy, Equal, "Name", "a") then (L, GreaterThan, "Age", 5)
                    // gives " Name  =  @param0  L  Age  >  @param1 ", with @param0 = "a" and
                    // @param1 = 5.
                    stringWhereQuery += string.Format(" @param{0} ", QueryParams.Count);


                    QueryParams.Add(new SqlParameter
                    {
                        ParameterName = string.Format("@param{0}", QueryParams.Count),
                        Value = temp.ObjectValue
                    });
                }
                else
                {
                    stringWhereQuery += string.Format(" {0} ", temp.LogicalOperant);

                    stringWhereQuery += " ( ";

                    stringWhereQuery = stringWhereQuery + BuildQueryString() + ")";
                }
            }

            return stringWhereQuery;
        }

        public SqlFilter BuildQuery()
        {
            var tempQuery = new SqlFilter();

            // Must run before QueryParams is read, because building is what fills the list.
            tempQuery.QueryText = BuildQueryString();

            tempQuery.QueryParams = QueryParams;

            return tempQuery;
        }
    }
}
