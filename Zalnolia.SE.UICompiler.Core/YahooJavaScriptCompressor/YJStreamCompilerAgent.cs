/*
 * Loads the input stream's full text, compresses it as JavaScript with JavaScriptCompressor, and
 * writes the result to the output stream.
 */
using System.IO;
using Yahoo.Yui.Compressor;

namespace Zalnolia.SE.UICompiler.Core.YahooJavaScriptCompressor
{
    public class YJStreamCompilerAgent : StreamCompilerAgent
    {
        public override void Compile(Stream inputStream, Stream outputStream)
        {
            string inputContent = string.Empty;
            // The reader's disposal closes inputStream too.
            using (StreamReader reader = new StreamReader(inputStream))
            {
                inputContent = reader.ReadToEnd();
            }

            string jsOutput = JavaScriptCompressor.Compress(inputContent);

            // Disposing this writer closes outputStream, so both streams are closed when Compile
            // returns.
            using (StreamWriter writer = new StreamWriter(outputStream))
            {
                writer.Write(jsOutput);
                writer.Flush();
            }
        }
    }
}
