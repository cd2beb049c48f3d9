/*
 * Two directions, Upward 0 and Downward 1; the plural names are aliases.
 */
namespace MathEngine.Eval
{
    public enum ScopeDirection : byte
    {
        Upward,
        Downward,
        Upwards = Upward,
        Downwards = Downward,
    }

}
