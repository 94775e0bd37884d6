using System.Collections.Generic;

namespace Zalnolia.SE.UICompiler.Core
{
    /// <summary>
    /// Base for one compiler's settings. It holds the input files, output name, option and timeout,
    /// and each subclass fixes the CompileType it belongs to.
    /// </summary>
    public abstract class Arguments
    {
        public Arguments()
        {
            Files = new List<string>();
        }
		public const int DefaultCompileTimeout = 5000;
		
        /// <summary>
        /// The constructor creates this list empty and callers add paths to it. The setter is
        /// private.
        /// </summary>
        public virtual List<string> Files { get; private set; }
        public abstract CompileType CompileType { get; }
		public virtual string CompiledFileName { get; set; }
		public virtual string CompileOption { get; set; }
		public virtual int? CompileTimeout { get; set; }
    }
}
