namespace Zalnolia.SE.UICompiler.Core.YahooJavaScriptCompressor
{
	/// <summary>
	/// Supplies the YUI JavaScript agent, arguments and options. The agent's constructor is
	/// internal, so outside code creates it through this factory.
	/// </summary>
	public class YJCompilerAgentFactory : CompileAgentFactory
	{
		public override CompilerAgent CreateCompilerAgent(Arguments arguments)
		{
			return new YJCompilerAgent(arguments);
		}

		public override Arguments CreateArguments()
		{
			return new YJArguments();
		}

		public override CompileOptions GetCompileOptions()
		{
			return new YJCompileOptions();
		}
	}
}
