// Stand-in for Boo.Lang.Runtime, the UnityScript runtime library: op_Addition joins two values
// as strings, as the compiled UnityScript expected.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }
	}
}
