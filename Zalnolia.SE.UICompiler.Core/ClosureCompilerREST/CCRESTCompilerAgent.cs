using System;

namespace Zalnolia.SE.UICompiler.Core.ClosureCompilerREST
{
	/// <summary>
	/// Compiles through the Closure Compiler REST service. It builds the request body, passes it to
	/// CCRESTCaller and turns the returned text into a CompileResult.
	/// </summary>
	public class CCRESTCompilerAgent : CompilerAgent
	{
		public CCRESTCompilerAgent(Arguments arguments)
			: base(arguments, new CCRESTArgumentBuilder(arguments), new CCRESTResultBuilder(arguments))
		{
		}

		public override CompileResult Compile()
		{
            string arguments = ArgumentBuilder.Build();

            string jsResult = CCRESTCaller.Call(arguments);

            // The timestamp passed here is taken after the call has returned.
            return ResultBuilder.Build(jsResult, DateTime.Now);
        }
	}
}
