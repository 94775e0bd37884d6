/*
 * Compresses CSS in process: the argument builder supplies the joined source, the compressor
 * shrinks it and the result builder saves it.
 */
using System;
using Yahoo.Yui.Compressor;


namespace Zalnolia.SE.UICompiler.Core.YahooCssCompressor
{
    public class YCCompilerAgent : CompilerAgent
    {
        /// <summary>
        /// The internal constructor gives both builders the same Arguments as the agent.
        /// </summary>
        internal YCCompilerAgent(Arguments args) : this(args, new YCArgumentBuilder(args), new YCResultBuilder(args))
        {
        }

        public YCCompilerAgent(Arguments args, ArgumentBuilder argumentBuilder, ResultBuilder resultBuilder):
            base (args, argumentBuilder, resultBuilder)
        {
        }

        public override CompileResult Compile()
        {
            string cssSource = ArgumentBuilder.Build();

            // The time is taken after the files are read, so the start time covers compression
            // only.
            DateTime compilationStartedAt = DateTime.Now;
            string cssResult = CssCompressor.Compress(cssSource);
            
            return ResultBuilder.Build(cssResult, compilationStartedAt);
        }
    }
}
