namespace Zalnolia.SE.UICompiler.Core.YahooCssCompressor
{
    /// <summary>
    /// The YUI CSS compressor takes no options, so DefaultOption returns null.
    /// </summary>
    public class YCCompileOptions : CompileOptions
    {
        public override string[] Options
        {
            get { return new string[] { }; }
        }
    }
}
