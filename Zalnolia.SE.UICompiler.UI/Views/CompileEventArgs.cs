using System;
using Zalnolia.SE.UICompiler.Core;

namespace Zalnolia.SE.UICompiler.UI.Views
{
    /// <summary>
    /// The arguments to compile and the compiler chosen for them.
    /// </summary>
    public class CompileEventArgs : EventArgs
    {
        public CompileEventArgs(Arguments arguments, CompileType compileType)
        {
            Arguments = arguments;
            CompileType = compileType;
        }

        public Arguments Arguments { get; private set; }
        public CompileType CompileType { get; private set; }
    }

    /// <summary>
    /// The compiler the user has chosen.
    /// </summary>
    public class CompileTypeChangedEventArgs : EventArgs
    {
        public CompileTypeChangedEventArgs(CompileType compileType)
        {
            CompileType = compileType;
        }

        public CompileType CompileType { get; private set; }
    }
}
