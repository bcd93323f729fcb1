// Stand-in for Boo's runtime helpers (Boo.Lang), which the scripts compiled from Boo/UnityScript call: only the
// string '+' that Boo emits as RuntimeServices.op_Addition.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }
        public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
    }
}
