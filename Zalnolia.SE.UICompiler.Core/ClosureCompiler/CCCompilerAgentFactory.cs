/*
 * Creates the CC agent, arguments and compile options through the CompileAgentFactory overrides,
 * each call returning a new object.
 */
namespace Zalnolia.SE.UICompiler.Core.ClosureCompiler
{
	/// <summary>
	/// Factory for the local Closure compiler.
	/// </summary>
	public class CCCompilerAgentFactory : CompileAgentFactory
	{
		public override CompilerAgent CreateCompilerAgent(Arguments arguments)
		{
			// The agent is bound to the arguments passed in.
			return new CCCompilerAgent(arguments);
		}

		public override Arguments CreateArguments()
		{
			return new CCArguments();
		}

		public override CompileOptions GetCompileOptions()
		{
			return new CCCompileOptions();
		}
	}
}
