/*
 * Base for the classes that turn a compiler's output into a CompileResult. It holds the checked
 * Arguments and the file provider that subclasses use to write the compiled file.
 */
using System;

namespace Zalnolia.SE.UICompiler.Core
{
    public abstract class ResultBuilder
    {
        /// <summary>
        /// This internal shortcut supplies a default FileProvider, while the public constructor
        /// lets callers pass their own provider.
        /// </summary>
        internal ResultBuilder(Arguments arguments)
            : this(arguments, new FileProvider())
        {

        }

        public ResultBuilder(Arguments arguments, IFileProvider fileInfoProvider)
        {
            if (arguments == null)
            {
                throw new ArgumentNullException("arguments", "value cannot be null");
            }

            if (fileInfoProvider == null)
            {
                throw new ArgumentNullException("fileInfoProvider", "value cannot be null");
            }

            Arguments = arguments;
            FileInfoProvider = fileInfoProvider;

        }

        protected Arguments Arguments
        {
            get;
            private set;
        }

        protected IFileProvider FileInfoProvider
        {
            get;
            private set;
        }

        public abstract CompileResult Build(string statusMessage, DateTime compilationStartedAt);
    }
}
