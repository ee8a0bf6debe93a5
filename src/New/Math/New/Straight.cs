/*
 * Four IMath calculations each turn a row number plus two numeric parameters into one generated
 * value. Execute reads the row from buff[0] and parses both parameters, and most bad input gives
 * null. Straight and BrokenLine map the row onto a repeating counting sequence between the two
 * values. Random and RandomInt draw from the shared System.Random instance. Caption builds help
 * text whose usage example is made from Name, so the example follows any rename.
 */
using Zenrolor.Maths;
using System;
using System.Text;

namespace Zenrolor.Math.New
{
    public class Straight : IMath
    {
        public string Name { get { return "直线"; } }
        public string Caption
        {
            get
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendLine("生成从第一个值开始，第二个值结束的int类型数据");
                stringBuilder.AppendLine("例：");
                stringBuilder.Append("    ").Append(Name).AppendLine("(11,20)");
                return stringBuilder.ToString();
            }
        }

        /// <summary>
        /// Null result returned whenever the input cannot be used.
        /// </summary>
        private object NullResult = null;
        /// <summary>
        /// Row counts from 1. For (11,20), rows 1 to 10 give 11 to 20, and row 11 wraps back to 11.
        /// </summary>
        public object Execute(string[] parameters, object[] buff)
        {
            if (buff.Length == 0) return NullResult;
            if (buff[0] == null) return NullResult;
            int row = 0;
            if (!int.TryParse(buff[0].ToString(), out row)) return NullResult;
            if (parameters.Length < 2) return NullResult;
            int beginNum = 0, endNum = 0;
            if (!int.TryParse(parameters[0], out beginNum)) return NullResult;
            if (!int.TryParse(parameters[1], out endNum)) return NullResult;
            // Equal bounds would make len zero and the modulo below would divide by zero, so the
            // bound is returned directly.
            if (endNum == beginNum) return beginNum;

            int len;
            //beginNum先加、减1
            if (endNum > beginNum)
            {
                // Moving the start one step outside the range lets row 1 land exactly on the first
                // value. For (11,20), the start becomes 10 and len is 10.
                beginNum--;
            }
            else
            {
                beginNum++;
            }
            len = System.Math.Abs(endNum - beginNum);
            int tmp = row;
            if (tmp > len)
            {
                // A remainder of 0 means the last slot of a cycle, so it maps to len. For (11,20),
                // row 20 gives 20 % 10 = 0, then tmp is 10 and the result is 20.
                tmp %= len;
                if (tmp == 0) tmp = len;
            }
            if (endNum > beginNum)
            {
                // For a descending range such as (20,11), the start becomes 21 and row 1 gives 20.
                return beginNum + tmp;
            }
            return beginNum - tmp;
        }
    }
    public class BrokenLine : IMath
    {
        public string Name { get { return "折线"; } }
        public string Caption
        {
            get
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendLine("生成从第一个值开始，到达第二个值后返回第一个值结束的int类型数据");
                stringBuilder.AppendLine("例：");
                stringBuilder.Append("    ").Append(Name).AppendLine("(11,20)");
                return stringBuilder.ToString();
            }
        }

        private object NullResult = null;
        public object Execute(string[] parameters, object[] buff)
        {
            if (buff.Length == 0) return NullResult;
            if (buff[0] == null) return NullResult;
            int row = 0;
            if (!int.TryParse(buff[0].ToString(), out row)) return NullResult;
            if (parameters.Length < 2) return NullResult;
            int beginNum = 0, endNum = 0;
            if (!int.TryParse(parameters[0], out beginNum)) return NullResult;
            if (!int.TryParse(parameters[1], out endNum)) return NullResult;
            if (endNum == beginNum) return beginNum;

            int len;
            //beginNum先加、减1
            if (endNum > beginNum)
            {
                beginNum--;
            }
            else
            {
                beginNum++;
            }
            len = System.Math.Abs(endNum - beginNum);
            // One full trip out and back covers len*2-2 rows, because each end appears only once.
            // For (11,20), len 10 gives 18 rows: 11 to 20, then 19 down to 12.
            len = (len * 2) - 2;
            int tmp = row;
            if (tmp > len)
            {
                // For (11,20), row 19 gives 19 % 18 = 1 and starts again at 11.
                tmp %= len;
                if (tmp == 0) tmp = len;
            }

            int result;
            if (endNum > beginNum)
            {
                result = beginNum + tmp;
                if (result > endNum)
                {
                    // Values past the end are reflected back. For (11,20), row 11 gives 21, which
                    // becomes 19, and row 18 gives 28, which becomes 12.
                    result = endNum - (result - endNum);
                }
            }
            else
            {
                result = beginNum - tmp;
                if (result < endNum)
                {
                    // Same reflection for a descending range, mirrored around endNum.
                    result = endNum + (endNum - result);
                }
            }
            return result;
        }
    }
    public class Random : IMath
    {
        public string Name { get { return "随机数"; } }
        public string Caption
        {
            get
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendLine("产生一个两个参数之间的double类型的随机数");
                stringBuilder.AppendLine("例：");
                stringBuilder.Append("    ").Append(Name).AppendLine("(11,20)");
                return stringBuilder.ToString();
            }
        }

        private object NullResult = null;
        public object Execute(string[] parameters, object[] buff)
        {
            if (buff.Length == 0) return NullResult;
            if (buff[0] == null) return NullResult;
            int row = 0;
            // The row must parse as an int, but its value does not affect the random draw.
            if (!int.TryParse(buff[0].ToString(), out row)) return NullResult;
            // Too few parameters return a boxed int 0 rather than NullResult.
            if (parameters.Length < 2) return 0;
            double beginNum = 0, endNum = 0;
            if (!double.TryParse(parameters[0], out beginNum)) return NullResult;
            if (!double.TryParse(parameters[1], out endNum)) return NullResult;
            System.Random random = System.Random.Shared;
            // NextDouble is in [0,1), so the result runs from beginNum up to but not including
            // endNum. If the bounds are reversed, the result lies between endNum (excluded) and
            // beginNum.
            return random.NextDouble() * (endNum - beginNum) + beginNum;
        }
    }
    public class RandomInt : IMath
    {
        public string Name { get { return "整数随机数"; } }
        public string Caption
        {
            get
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendLine("产生一个两个参数之间的int类型的随机数");
                stringBuilder.AppendLine("例：");
                stringBuilder.Append("    ").Append(Name).AppendLine("(11,20)");
                return stringBuilder.ToString();
            }
        }

        private object NullResult = null;
        public object Execute(string[] parameters, object[] buff)
        {
            if (buff.Length == 0) return NullResult;
            if (buff[0] == null) return NullResult;
            int row = 0;
            if (!int.TryParse(buff[0].ToString(), out row)) return NullResult;
            // Too few parameters return a boxed int 0 rather than NullResult.
            if (parameters.Length < 2) return 0;
            int beginNum = 0, endNum = 0;
            if (!int.TryParse(parameters[0], out beginNum)) return NullResult;
            if (!int.TryParse(parameters[1], out endNum)) return NullResult;
            System.Random random = System.Random.Shared;
            if (beginNum == endNum) return beginNum;
            // Next excludes its upper bound, so the larger parameter is never returned. Both
            // (11,20) and (20,11) give 11 to 19.
            if (beginNum > endNum) return random.Next(endNum, beginNum);
            return random.Next(beginNum, endNum);
        }
    }
}
