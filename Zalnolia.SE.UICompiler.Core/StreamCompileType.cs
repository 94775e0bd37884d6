/*
 * Pairs a supplier with a content kind and a flag for whether compile options are required, and
 * offers preset YUI Compressor CSS and JavaScript types.
 */
namespace Zalnolia.SE.UICompiler.Core
{
    public class StreamCompileType : CompileTypeBase
    {
        public StreamCompileType(CompileSupplier supplier, CompileEntityType entityType, bool requiresCompileOption) : 
            base(supplier, entityType, requiresCompileOption)
        {
        }

        /// <summary>
        /// Each read builds a fresh instance, so two reads are not reference-equal; neither preset
        /// requires compile options.
        /// </summary>
        public static StreamCompileType YUICompressorCss
        {
            get
            {
                return new StreamCompileType(
                    CompileSupplier.YUICompressorCss,
                    CompileEntityType.Css, false);
            }
        }

        public static StreamCompileType YUICompressorJavaScript
        {
            get
            {
                return new StreamCompileType(
                    CompileSupplier.YUICompressorJavaScript,
                    CompileEntityType.JavaScript, false);
            }
        }
    }
}
