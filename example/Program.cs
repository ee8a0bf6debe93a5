/*
 * Runs the functions from the command line. With no arguments it prints each function's name and
 * caption. Otherwise it parses the first argument as a name followed by a parenthesised parameter
 * list. It prints that function's value for rows 1 to count, and exits with 1 when no name
 * matches.
 */
using Zenrolor.Maths;
using Zenrolor.Math.New;

namespace Zenrolor.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            IMath[] maths = { new Straight(), new BrokenLine(), new Random(), new RandomInt() };
            if (args.Length == 0)
            {
                foreach (IMath math in maths)
                {
                    System.Console.WriteLine(math.Name);
                    System.Console.WriteLine(math.Caption);
                }
                return 0;
            }

            //例：直线(11,20)
            string[] parts = args[0].TrimEnd(')').Split('(');
            // Without a "(" there are no parameters, so the function gets an empty array.
            string[] parameters = parts.Length > 1 ? parts[1].Split(',') : new string[0];
            // The optional second argument sets the row count; int.Parse throws if it is not an
            // integer.
            int count = args.Length > 1 ? int.Parse(args[1]) : 1;
            foreach (IMath math in maths)
            {
                if (math.Name != parts[0]) continue;
                for (int row = 1; row <= count; row++)
                {
                    // The buffer holds only the row number, starting at 1.
                    System.Console.WriteLine(row + "\t" + math.Execute(parameters, new object[] { row }));
                }
                return 0;
            }
            System.Console.Error.WriteLine("No function is named " + parts[0]);
            return 1;
        }
    }
}
