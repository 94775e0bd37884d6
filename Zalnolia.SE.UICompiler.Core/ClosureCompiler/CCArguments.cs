namespace Zalnolia.SE.UICompiler.Core.ClosureCompiler
{
	/// <summary>
	/// Arguments for the locally run Closure Compiler, which report
	/// CompileType.ClosureCompilerLocal.
	/// </summary>
	public class CCArguments : Arguments
	{
		public override CompileType CompileType
		{
			get { return Core.CompileType.ClosureCompilerLocal; }
		}
	}
}
