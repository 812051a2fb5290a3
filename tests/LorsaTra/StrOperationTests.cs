/*
 * Checks StrOperation's formula helpers. FindParam lists bracketed names in order of appearance.
 * RepToValueParam expands column formulas into a formula, and its bool form tells whether a
 * parameter is reached through those formulas.
 */
using System.Collections.Generic;
using LorsaTra;
using Xunit;

namespace Tests.LorsaTra
{
    public class StrOperationTests
    {
        [Fact]
        public void FormulaParametersAreSubstitutedRecursively()
        {
            var columns = new Dictionary<string, string> { { "Profit", "[Price]-[Open]" }, { "Price", "LastPrice" } };

            Assert.Equal(new List<string> { "[Profit]", "[Open]" }, StrOperation.FindParam("[Profit]*2+[Open]"));
            // [Profit] becomes ([Price]-[Open]), and [Price] within it becomes (LastPrice). [Open]
            // has no entry and stays as it is, giving ((LastPrice)-[Open])*2.
            Assert.Equal("((LastPrice)-[Open])*2", StrOperation.RepToValueParam("[Profit]*2", columns, new[] { '[', ']' }));
            Assert.True(StrOperation.RepToValueParam("[Profit]", columns, "[Price]"));
            Assert.False(StrOperation.RepToValueParam("[Open]", columns, "[Price]"));
        }
    }
}
