namespace Zalnolia.SE.UICompiler.Core.ClosureCompilerREST
{
	/// <summary>
	/// Supplies the REST agent, its argument object and its compile options, so the pieces a caller
	/// gets always belong together.
	/// </summary>
	public class CCRESTCompilerAgentFactory : CompileAgentFactory
	{
		public override CompilerAgent CreateCompilerAgent(Arguments arguments)
		{
			return new CCRESTCompilerAgent(arguments);
		}

		public override Arguments CreateArguments()
		{
			return new CCRESTArguments();
		}

		public override CompileOptions GetCompileOptions()
		{
			return new CCRESTCompileOptions();
		}
	}
}
