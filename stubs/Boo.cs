// Stand-in for the Boo language runtime (Boo.Lang.Runtime), which no registry here serves: only
// the string + that the converted scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Boo's string +: a null operand counts as empty.</summary>
		public static string op_Addition(string lhs, string rhs) { return (lhs ?? "") + (rhs ?? ""); }
	}
}
