// Stand-in for the Boo runtime (Boo.Lang.Runtime), which is not served: only the member the game calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>
        /// Joins a string and a value: "Cash: " and 12 give "Cash: 12".
        /// </summary>
        public static string op_Addition(string left, object right)
        {
            return left + right;
        }
    }
}
