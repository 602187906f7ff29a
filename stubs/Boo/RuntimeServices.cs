// Stand-in for Boo's runtime (not served by any registry), with only what Game.cs calls.
namespace Boo.Lang.Runtime;

public static class RuntimeServices
{
    public static bool EqualityOperator(object lhs, object rhs)
    {
        return Equals(lhs, rhs);
    }

    public static string op_Addition(string lhs, string rhs)
    {
        return lhs + rhs;
    }
}
