using System;

namespace Zalnolia.SE.UICompiler.Core
{
    /// <summary>
    /// Base for agents that run an external process. It adds a required builder that prepares the
    /// process start info.
    /// </summary>
    public abstract class ProcessCompilerAgent : CompilerAgent
    {
        public ProcessCompilerAgent(Arguments arguments,
                                    ArgumentBuilder argumentBuilder,
                                    ResultBuilder resultBuilder,
                                    IProcessStartInfoBuilder startInfoBuilder)
            : base(arguments, argumentBuilder, resultBuilder)
        {
            if (startInfoBuilder == null)
                throw new ArgumentNullException("startInfoBuilder");

            StartInfoBuilder = startInfoBuilder;
        }

        /// <summary>
        /// This declaration hides the base class property of the same name, and this constructor
        /// sets only this one.
        /// </summary>
        protected IProcessStartInfoBuilder StartInfoBuilder { get; private set; }
    }
}
