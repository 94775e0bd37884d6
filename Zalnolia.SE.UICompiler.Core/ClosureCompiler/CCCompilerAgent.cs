using System;
using System.Diagnostics;
using System.IO;

namespace Zalnolia.SE.UICompiler.Core.ClosureCompiler
{
    /// <summary>
    /// Runs the compile as an external process and builds the result from whatever that process
    /// writes to standard error.
    /// </summary>
    public class CCCompilerAgent : ProcessCompilerAgent
    {
        /// <summary>
        /// Creates a new instance using the specified arguments.
        /// </summary>
        /// <param name="args">The arguments for this instance.</param>
        internal CCCompilerAgent(Arguments args)
            : this(args, new CCArgumentBuilder(args), new ProcessStartInfoBuilder("java"), new CCResultBuilder(args))
        {
        }

        /// <summary>
        /// Creates a new instance using the specified arguments.
        /// </summary>
        /// <param name="args">The arguments for this instance.</param>
        /// <param name="argumentBuilder">The argument builder for this instance.</param>
        /// <param name="processStartInfoBuilder">The process start info builder for this instance.</param>
        /// <param name="resultBuilder">The result builder for this instance.</param>
        public CCCompilerAgent(Arguments args, ArgumentBuilder argumentBuilder, IProcessStartInfoBuilder processStartInfoBuilder, ResultBuilder resultBuilder)
            : base(args, argumentBuilder, resultBuilder, processStartInfoBuilder)
        {
        }

        /// <summary>
        /// Compiles the arguments in this instance with Google Closure Compiler.
        /// </summary>
        /// <returns>A CompileResult object containing the result of the compile.</returns>
        public override CompileResult Compile()
        {
            // The public constructor accepts any builder, so a null one is caught here before a
            // process is created.
            if (this.StartInfoBuilder == null)
            {
                throw new InvalidOperationException("StartInfoBuilder cannot be null");
            }

            string errorOutput;
            // Taken before the process starts so the result builder can measure the compile
            // duration from it.
            DateTime startCompileTime = DateTime.Now;

            using (Process process = new Process())
            {
                string arguments = ArgumentBuilder.Build();
                ProcessStartInfo startInfo = this.StartInfoBuilder.Build(arguments);
                process.StartInfo = startInfo;

                process.Start();
                // With no configured timeout the wait is 5000 milliseconds. A timed-out process is
                // not killed, and reading standard error below still blocks until the stream
                // closes.
                process.WaitForExit(this.Arguments.CompileTimeout ?? Arguments.DefaultCompileTimeout);

                using (StreamReader reader = process.StandardError)
                {
                    errorOutput = reader.ReadToEnd();
                }
            }

            return ResultBuilder.Build(errorOutput, startCompileTime);
        }
    }
}
