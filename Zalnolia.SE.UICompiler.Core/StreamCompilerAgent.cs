/*
 * Base for agents compiling an input stream's content into an output stream.
 */
using System.IO;

namespace Zalnolia.SE.UICompiler.Core
{
    public abstract class StreamCompilerAgent
    {
        public abstract void Compile(Stream inputStream, Stream outputStream);
    }
}
