// Stand-in for the UnityScript runtime's Boo.Lang.Runtime.RuntimeServices (Boo.Lang is not served by
// NuGet): a small replacement with the two members the scripts call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>The runtime's + of a string and any value: the value's text appended.</summary>
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }

        /// <summary>Unboxes a bool; any other value fails.</summary>
        public static bool UnboxBoolean(object value)
        {
            return (bool)value;
        }
    }
}
