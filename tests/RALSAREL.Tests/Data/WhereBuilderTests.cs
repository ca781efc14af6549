/*
 * Checks that WhereBuilder turns each condition into a numbered @param placeholder, joins
 * conditions with the given logical operator, and keeps the values in a parameter list in the same
 * order.
 */
using RALSAREL.Business.DBExecuter.DBHelpers;
using Xunit;

namespace RALSAREL.Tests.Data
{
    public class WhereBuilderTests
    {
        [Fact]
        public void EachValueBecomesANumberedParameterJoinedByItsOperator()
        {
            var where = new WhereBuilder(WhereOperator.Equal, "urun_id", 7);
            where.AddOperation(LogicalOperator.And, WhereOperator.GrearerEqualThan, "miktar", 2);

            var filter = where.BuildQuery();

            // Runs of whitespace are collapsed first, so only the tokens and their order are
            // compared.
            Assert.Equal("urun_id = @param0 And miktar >= @param1",
                System.Text.RegularExpressions.Regex.Replace(filter.QueryText, @"\s+", " ").Trim());
            Assert.Equal(2, filter.QueryParams.Count);
            Assert.Equal("@param1", filter.QueryParams[1].ParameterName);
            Assert.Equal(2, filter.QueryParams[1].Value);
        }
    }
}
