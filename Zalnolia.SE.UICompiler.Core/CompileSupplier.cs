/*
 * Lists the four suppliers a compile type can be built with.
 */
namespace Zalnolia.SE.UICompiler.Core
{
    public enum CompileSupplier
    {
        ClosureCompilerLocal,
        ClosureCompilerREST,
        YUICompressorCss,
        YUICompressorJavaScript
    }
}
