// Stand-in of Boo's runtime (not served by NuGet): the one member the scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Boo's string + object: concatenation.</summary>
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;
	}
}
