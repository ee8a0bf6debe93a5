/*
 * Xunit tests that pass each function two parameters and a row number. They check the sequences
 * and ranges the functions produce. They also check the null, zero or fixed results for a missing
 * or non-integer row, an unparsable or missing parameter, and equal parameters.
 */
using Zenrolor.Maths;
using Zenrolor.Math.New;
using Xunit;

namespace Zenrolor.Tests
{
    public class MathTests
    {
        //行号从1开始，如例子所传
        private static object[] Rows(IMath math, string first, string second, int count)
        {
            object[] values = new object[count];
            for (int row = 1; row <= count; row++)
            {
                // Row 1's result lands at index 0.
                values[row - 1] = math.Execute(new string[] { first, second }, new object[] { row });
            }
            return values;
        }

        [Fact]
        public void StraightGoesFromFirstToSecondThenStartsAgain()
        {
            // From 11 to 20 makes ten rows, so row 11 wraps back to 11. Reversed parameters count
            // down instead.
            Assert.Equal(new object[] { 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 11, 12 }, Rows(new Straight(), "11", "20", 12));
            Assert.Equal(new object[] { 20, 19, 18, 17, 16, 15, 14, 13, 12, 11, 20 }, Rows(new Straight(), "20", "11", 11));
        }

        [Fact]
        public void BrokenLineGoesToSecondAndBack()
        {
            // The values rise to 20 at row 10 and fall back to 11 at row 19. Row 20 then gives 12,
            // so one full cycle is 18 rows.
            Assert.Equal(new object[] { 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 19, 18, 17, 16, 15, 14, 13, 12, 11, 12 }, Rows(new BrokenLine(), "11", "20", 20));
            Assert.Equal(new object[] { 20, 19, 18, 17, 16, 15, 14, 13, 12, 11, 12 }, Rows(new BrokenLine(), "20", "11", 11));
        }

        [Fact]
        public void RandomGivesDoubleBetweenParameters()
        {
            foreach (object value in Rows(new Random(), "11", "20", 10))
            {
                // InRange is inclusive, so both 11.0 and 20.0 pass.
                Assert.InRange(Assert.IsType<double>(value), 11, 20);
            }
        }

        [Fact]
        public void RandomIntGivesIntBetweenParameters()
        {
            foreach (object value in Rows(new RandomInt(), "11", "20", 10))
            {
                // The upper bound is 19, so the second parameter itself must never appear.
                Assert.InRange(Assert.IsType<int>(value), 11, 19);
            }
        }

        [Fact]
        public void BadInputGivesWhatEachFunctionReturns()
        {
            IMath[] maths = { new Straight(), new BrokenLine(), new Random(), new RandomInt() };
            foreach (IMath math in maths)
            {
                // Results are null for an empty buffer, a non-integer row, or an unparsable
                // parameter.
                Assert.Null(math.Execute(new string[] { "11", "20" }, new object[0]));
                Assert.Null(math.Execute(new string[] { "11", "20" }, new object[] { "x" }));
                Assert.Null(math.Execute(new string[] { "11", "x" }, new object[] { 1 }));
            }

            string[] one = { "11" };
            Assert.Null(new Straight().Execute(one, new object[] { 1 }));
            Assert.Null(new BrokenLine().Execute(one, new object[] { 1 }));
            // With a single parameter, Random and RandomInt give the int 0 rather than null.
            Assert.Equal(0, new Random().Execute(one, new object[] { 1 }));
            Assert.Equal(0, new RandomInt().Execute(one, new object[] { 1 }));

            string[] equal = { "11", "11" };
            Assert.Equal(11, new Straight().Execute(equal, new object[] { 5 }));
            Assert.Equal(11, new BrokenLine().Execute(equal, new object[] { 5 }));
            // Random keeps its double type even when both bounds are equal.
            Assert.Equal(11.0, new Random().Execute(equal, new object[] { 5 }));
            Assert.Equal(11, new RandomInt().Execute(equal, new object[] { 5 }));
        }
    }
}
