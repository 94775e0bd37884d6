namespace Zalnolia.SE.UICompiler.Core.ClosureCompilerREST
{
	/// <summary>
	/// Arguments for the Closure Compiler REST service, which report
	/// CompileType.ClosureCompilerREST.
	/// </summary>
	public class CCRESTArguments : Arguments
	{
		public override CompileType CompileType
		{
			get { return Core.CompileType.ClosureCompilerREST; }
		}
	}
}
