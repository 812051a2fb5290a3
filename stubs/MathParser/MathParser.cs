// Stand-in for the MathParser library (class MathParser.MathParser): StoreExpression and Eval, evaluated with NCalc.
using System;
using NCalc.Handlers;
using NCalc;

namespace MathParser
{
    /// <summary>
    /// Arithmetic over numbers: + - * / ^ and parentheses, unary minus, and the functions
    /// sqr (square root), abs and fact (factorial) that the formula editor writes.
    /// </summary>
    public class MathParser
    {
        private Expression expression;

        /// <summary>
        /// Stores the expression; false when it is not a valid arithmetic expression.
        /// </summary>
        public bool StoreExpression(string formula)
        {
            expression = null;
            if (string.IsNullOrWhiteSpace(formula))
            {
                return false;
            }
            // NCalc reads ^ as bitwise xor and names in [ ] as parameters; here ^ is the power
            // operator and no parameters exist: [ ] group like ( ) (007 substitutes "[TotalVolume]*2" as "[(5)]*2").
            Expression e = new Expression(formula.Replace("^", "**").Replace('[', '(').Replace(']', ')'));
            e.EvaluateFunction += EvaluateFunction;
            if (e.HasErrors())
            {
                return false;
            }
            try
            {
                Convert.ToDouble(e.Evaluate());
            }
            catch (Exception)
            {
                return false;
            }
            expression = e;
            return true;
        }

        /// <summary>
        /// Value of the stored expression (a double).
        /// </summary>
        public object Eval()
        {
            if (expression == null)
            {
                throw new InvalidOperationException("No valid expression stored.");
            }
            return Convert.ToDouble(expression.Evaluate());
        }

        private static void EvaluateFunction(string name, FunctionEventArgs args)
        {
            double x;
            switch (name.ToLowerInvariant())
            {
                case "sqr":
                    x = Arg(args);
                    args.Result = Math.Sqrt(x);
                    break;
                case "abs":
                    x = Arg(args);
                    args.Result = Math.Abs(x);
                    break;
                case "fact":
                    x = Arg(args);
                    if (x < 0 || x != Math.Floor(x))
                    {
                        throw new ArgumentException("fact needs a whole number >= 0");
                    }
                    double f = 1;
                    for (int i = 2; i <= (int)x; i++)
                    {
                        f *= i;
                    }
                    args.Result = f;
                    break;
            }
        }

        private static double Arg(FunctionEventArgs args)
        {
            if (args.Parameters.Count != 1)
            {
                throw new ArgumentException("one argument expected");
            }
            return Convert.ToDouble(args.Parameters.Evaluate(0));
        }
    }
}
