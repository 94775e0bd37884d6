/*
 * Enumerates the two content kinds, JavaScript and CSS, that compile types carry.
 */
namespace Zalnolia.SE.UICompiler.Core
{
    public enum CompileEntityType
    {
        JavaScript,
        Css
    }
}
