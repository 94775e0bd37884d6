namespace Zalnolia.SE.UICompiler.Core.YahooJavaScriptCompressor
{
    /// <summary>
    /// Arguments for the YUI JavaScript compressor, which report
    /// CompileType.YUICompressorJavaScript.
    /// </summary>
    public class YJArguments : Arguments
    {
        public override CompileType CompileType
        {
            get { return Core.CompileType.YUICompressorJavaScript; }
        }
    }
}
