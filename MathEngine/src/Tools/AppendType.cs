/*
 * Names three plain enum positions, Front, Back and None, numbered from zero.
 */
namespace MathEngine.Tools
{
    public enum AppendType { Front, Back, None };
}
