/*
 * Contract for the compiler view: it raises events when a compile is requested or the compile type
 * changes, and it receives options, type, arguments and results.
 */
using Handlers = Zalnolia.SE.UICompiler.UI.Views.Handlers;
using Zalnolia.SE.UICompiler.Core;

namespace Zalnolia.SE.UICompiler.UI.Views
{
    public interface IUCompilerView
    {
        event Handlers.CompileHandler Compile;
        event Handlers.CompileTypeChangedHandler CompileTypeChanged;

        void SetCompileOptionList(CompileOptions options);
        void SetCompileType(CompileType compileType);
        void SetArguments(Arguments arguments);
        void ShowResult(CompileResult result);
    }
}
