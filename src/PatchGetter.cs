/*
 * Declares PatchGetter, a public class with no members or behavior of its own.
 */
namespace Config
{
    public class PatchGetter
    {
    }
}
