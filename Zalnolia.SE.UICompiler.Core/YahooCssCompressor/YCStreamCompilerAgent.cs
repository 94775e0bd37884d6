/*
 * Reads all text from the input stream, compresses it as CSS with CssCompressor, and writes the
 * result to the output stream.
 */
using Yahoo.Yui.Compressor;
using System.IO;

namespace Zalnolia.SE.UICompiler.Core.YahooCssCompressor
{
    public class YCStreamCompilerAgent : StreamCompilerAgent
    {
        public override void Compile(Stream inputStream, Stream outputStream)
        {
            string inputContent = string.Empty;
            // Disposing the reader also closes inputStream.
            using (StreamReader reader = new StreamReader(inputStream))
            {
                inputContent = reader.ReadToEnd();
            }

            string cssOutput = CssCompressor.Compress(inputContent);

            // Disposing the writer also closes outputStream for the caller.
            using (StreamWriter writer = new StreamWriter(outputStream))
            {
                writer.Write(cssOutput);
                writer.Flush();
            }
        }
    }
}
