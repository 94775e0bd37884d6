using System;
using Yahoo.Yui.Compressor;

namespace Zalnolia.SE.UICompiler.Core.YahooJavaScriptCompressor
{
	/// <summary>
	/// Compresses JavaScript in-process with the YUI compressor library. The argument builder
	/// supplies the source text, and the result builder turns the compressed text into a
	/// CompileResult.
	/// </summary>
	public class YJCompilerAgent : CompilerAgent
	{
		internal YJCompilerAgent(Arguments args) :
            base(args, new YJArgumentBuilder(args), new YJResultBuilder(args))
		{
		}

		public override CompileResult Compile()
		{
            string jsSource = ArgumentBuilder.Build();
            // The start time is taken before compression begins.
            var compileStartTime = DateTime.Now;
            string jsResult = JavaScriptCompressor.Compress(jsSource);

            return ResultBuilder.Build(jsResult, compileStartTime);
        }
    }
}
