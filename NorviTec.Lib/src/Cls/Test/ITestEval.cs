/*
 * Contract that evaluates a named function with parameters and reports whether it handled it.
 */
namespace NorviTec.Cls.Test
{
    public interface ITestEval
    {
        string Evaluate(string source, string fn, string pars, out bool processed);
    }
}
