/*
 * Checks the code-builder and conversion helpers: how a row becomes SQL insert arguments, how an
 * empty row list is written, and how amounts, rounding and dates are read or corrected.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using Xunit;

namespace RALSAREL.Tests.Helpers
{
    public class CommandBuilderTests
    {
        [Fact]
        public void InsertArgumentsQuoteTextAndLeaveTheKeyToTheDatabase()
        {
            var row = new ralsarel_tbl_kullanici_tipleri { id = 5, isim = "O'Neil", is_admin = true, can_delete = false };

            // The key 5 comes out as NULL so that the database assigns it, and the apostrophe in
            // the text is doubled inside single quotes.
            var args = CommonCodeBuilderMethods.InsertItemParamaterGenerate(row, (string)null, null, false, true).Split(',');

            Assert.Equal("NULL", args[0]);
            Assert.Equal("'O''Neil'", args[1]);
            // Lower-cased because the boolean may be written as True.
            Assert.Equal("true", args[2].ToLowerInvariant());
        }

        [Fact]
        public void AnEmptyRowListGoesAsAnEmptyArray()
        {
            Assert.Equal("'{}'", CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(new List<DataBaseTypes>()));
        }

        [Fact]
        public void AmountsAreReadWithEitherSeparatorAndRoundedHalfAwayFromZero()
        {
            Assert.Equal(1234.50m, "1.234,50".StringToDecimal());
            Assert.Equal(1234.50m, "1,234.50".StringToDecimal());
            Assert.Equal(0m, "abc".StringToDecimal());
            // -2.345 rounds to -2.35, away from zero; rounding half to even would give -2.34.
            Assert.Equal(-2.35m, RoundHelper.RoundToDecimal(-2.345m, 2));
            // DateTime.MinValue is replaced by a fixed date in 1980.
            Assert.Equal(new DateTime(1980, 1, 1), ConvertHelper.DateMinDateFixer(DateTime.MinValue));
        }
    }
}
