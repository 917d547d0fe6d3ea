// Stand-in for Boo's runtime (Boo.Lang), which the NuGet registry does not serve: only the string
// concatenation that the scripts converted from UnityScript call.
namespace Boo.Lang.Runtime
{
    public class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }
    }
}
