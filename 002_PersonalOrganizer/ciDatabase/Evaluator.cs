using System;
using DynamicExpresso;

namespace ciDatabase
{
    public class Evaluator
    {
        // Evaluates a C# boolean expression such as "7 > 5 && 7 < 10"; throws when it is not one.
        public static bool EvalToBoolean(string expression)
        {
            object result = new Interpreter().Eval(expression);
            if (!(result is bool))
                throw new InvalidOperationException("\"" + expression + "\" is not a boolean expression.");
            return (bool)result;
        }
    }
}
