// Stand-in for Microsoft.Bcl.Async (not served here): TaskEx.Delay, the one member the program
// calls, and the namespace Microsoft.Runtime.CompilerServices that Session.cs names.
namespace System.Threading.Tasks
{
    public static class TaskEx
    {
        public static Task Delay(int millisecondsDelay)
        {
            return Task.Delay(millisecondsDelay);
        }
    }
}
namespace Microsoft.Runtime.CompilerServices
{
    // The package's awaiter types live here; the program calls none of them.
    internal static class Namespace
    {
    }
}
