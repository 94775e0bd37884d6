namespace Zalnolia.SE.UICompiler.Core.ClosureCompilerREST
{
	/// <summary>
	/// Offers the same three compilation levels for the REST service and preselects
	/// SIMPLE_OPTIMIZATIONS, the entry at index 1.
	/// </summary>
	public class CCRESTCompileOptions : CompileOptions
	{
		public override string[] Options
		{
			get
			{
				return new string[] { "WHITESPACE_ONLY",
									  "SIMPLE_OPTIMIZATIONS",
									  "ADVANCED_OPTIMIZATIONS"
									};
			}
		}

		public override int PreselectedIndex
		{
			get { return 1; }
		}
	}
}
