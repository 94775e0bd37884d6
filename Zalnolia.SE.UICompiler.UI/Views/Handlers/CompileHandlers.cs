namespace Zalnolia.SE.UICompiler.UI.Views.Handlers
{
    /// <summary>
    /// Raised by the view when the user asks for a compile.
    /// </summary>
    public delegate void CompileHandler(IUCompilerView view, CompileEventArgs e);

    /// <summary>
    /// Raised by the view when the user picks another compiler.
    /// </summary>
    public delegate void CompileTypeChangedHandler(IUCompilerView view, CompileTypeChangedEventArgs e);
}
