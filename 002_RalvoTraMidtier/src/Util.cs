/*
 * Declares a public class with no members, state or behavior.
 */
namespace RalvoTra.Midtier
{
    public class Util
    {
    }
}
