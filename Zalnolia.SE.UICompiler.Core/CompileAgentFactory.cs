using System;
using Zalnolia.SE.UICompiler.Core.Batch;
using Zalnolia.SE.UICompiler.Core.ClosureCompiler;
using Zalnolia.SE.UICompiler.Core.ClosureCompilerREST;
using Zalnolia.SE.UICompiler.Core.YahooCssCompressor;
using Zalnolia.SE.UICompiler.Core.YahooJavaScriptCompressor;

namespace Zalnolia.SE.UICompiler.Core
{
	/// <summary>
	/// Maps a compile supplier to a factory that produces the matching agent, Arguments subclass
	/// and options, and runs saved batch files. RunBatch loads a BatchJob, picks the factory from
	/// its CompileType, fills a fresh Arguments from the batch and compiles synchronously. Every
	/// supplier needs a case both here and in CompileType.FromSupplier.
	/// </summary>
	public abstract class CompileAgentFactory
	{
		public abstract CompilerAgent CreateCompilerAgent(Arguments arguments);
		public abstract Arguments CreateArguments();
		public abstract CompileOptions GetCompileOptions();

		/// <summary>
		/// Only Supplier decides the choice; entity type and option flag play no part. An unlisted
		/// supplier throws InvalidOperationException.
		/// </summary>
		public static CompileAgentFactory CreateAgentFactory(CompileType compileType)
		{
			switch(compileType.Supplier)
			{
				case CompileSupplier.ClosureCompilerLocal:
					return new CCCompilerAgentFactory();
				case CompileSupplier.ClosureCompilerREST:
					return new CCRESTCompilerAgentFactory();
				case CompileSupplier.YUICompressorCss:
					return new YCCompilerAgentFactory();
				case CompileSupplier.YUICompressorJavaScript:
					return new YJCompilerAgentFactory();
				default:
					throw new InvalidOperationException("Non supported CompileType: " + compileType.ToString());
			}
		}

        /// <summary>
        /// This is an instance method, though it reads no instance state. Only the two YUI
        /// suppliers have stream agents, and any other supplier throws.
        /// </summary>
        public StreamCompilerAgent CreateStreamCompilerAgent(StreamCompileType streamCompilerType)
        {
            switch (streamCompilerType.Supplier)
            {
                case CompileSupplier.YUICompressorCss:
                    return new YCStreamCompilerAgent();
                case CompileSupplier.YUICompressorJavaScript:
                    return new YJStreamCompilerAgent();
                default:
                    throw new InvalidOperationException("Non supported stream compile type: " 
                        + streamCompilerType.ToString());
            }
        }

        public static CompileResult RunBatch(string batchFilePath)
        {
            BatchJob batchJob = new BatchJob(batchFilePath);
            
            CompileAgentFactory factory = CreateAgentFactory(batchJob.CompileType);

            Arguments args = CreateArgumentsFromBatch(batchJob);

            return factory.CreateCompilerAgent(args).Compile();
        }

        /// <summary>
        /// The factory must come from the batch's own CompileType, so DecorateArguments receives
        /// the Arguments subclass for that compiler.
        /// </summary>
        public static Arguments CreateArgumentsFromBatch(BatchJob batchJob)
        {
            CompileAgentFactory factory = CreateAgentFactory(batchJob.CompileType);
            Arguments args = factory.CreateArguments();

            batchJob.DecorateArguments(args);

            return args;
        }


    }
}
