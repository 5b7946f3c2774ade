/*
 * Runs the example-4 verification routine and nothing else at startup.
 */
namespace cgiSolverBlazeTestCSharp
{
    class Program
    {
        static void Main(string[] args)
        {
            verify_example4.verify();
        }
    }
}
