namespace Zalnolia.SE.UICompiler.Core.YahooJavaScriptCompressor
{
    /// <summary>
    /// Empty option list, since the YUI JavaScript type requires no compile option.
    /// </summary>
    public class YJCompileOptions : CompileOptions
    {
        public override string[] Options
        {
            get { return new string[] { }; }
        }
    }
}
