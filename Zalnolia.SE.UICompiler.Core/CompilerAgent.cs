using System;

namespace Zalnolia.SE.UICompiler.Core
{
	/// <summary>
	/// Base for the compiler back ends. It holds the Arguments and the two builders that turn them
	/// into compiler input and into a CompileResult. Subclasses implement Compile, and CompileAsync
	/// reports its result through CompilationDone.
	/// </summary>
	public abstract class CompilerAgent
	{
		public CompilerAgent(Arguments arguments, ArgumentBuilder argumentBuilder, ResultBuilder resultBuilder)
		{
			if (arguments == null) 
				throw new ArgumentNullException("arguments", "value cannot be null");

			if (argumentBuilder == null)
				throw new ArgumentNullException("argumentBuilder", "value cannot be null");

			if (resultBuilder == null)
				throw new ArgumentNullException("resultBuilder", "value cannot be null");

			Arguments = arguments;
			ResultBuilder = resultBuilder;
			ArgumentBuilder = argumentBuilder;
		}

		private CompilerAgent()
		{
		}

		public delegate void CompilationDoneHandler(CompileResult result);
		private event CompilationDoneHandler _compilationDone;
		/// <summary>
		/// The explicit accessors forward to the private event, so only this class can raise it.
		/// </summary>
		public event CompilationDoneHandler CompilationDone
		{
			add { this._compilationDone += value; }
			remove { this._compilationDone -= value; }
		}
		protected void FireCompilationDone(CompileResult reply)
		{
			if (_compilationDone != null)
			{
				_compilationDone(reply);
			}
		}

        public abstract CompileResult Compile();

        protected Arguments Arguments { get; private set; }
        protected ArgumentBuilder ArgumentBuilder { get; private set; }

        protected IProcessStartInfoBuilder StartInfoBuilder { get; private set; }
        protected ResultBuilder ResultBuilder { get; set; }

        /// <summary>
        /// Compile runs on the calling thread and the event fires afterwards with its result. If
        /// Compile throws, the event is not raised.
        /// </summary>
        public void CompileAsync()
		{
			FireCompilationDone(Compile());
		}
	}
}
