namespace Zalnolia.SE.UICompiler.Core.ClosureCompiler
{
	/// <summary>
	/// Offers the three Closure Compiler compilation levels and preselects index 1, so
	/// DefaultOption returns SIMPLE_OPTIMIZATIONS.
	/// </summary>
	public class CCCompileOptions : CompileOptions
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
