namespace Zalnolia.SE.UICompiler.Core.YahooCssCompressor
{
    /// <summary>
    /// Arguments for the YUI CSS compressor, which report CompileType.YUICompressorCss.
    /// </summary>
    public class YCArguments : Arguments
    {
        public override CompileType CompileType
        {
            get { return Core.CompileType.YUICompressorCss; }
        }
    }
}
