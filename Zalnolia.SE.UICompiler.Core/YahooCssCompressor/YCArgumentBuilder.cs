/*
 * Produces the CSS source to compress rather than a command line: every listed file is read
 * through the file provider and joined in list order.
 */
using System.Text;

namespace Zalnolia.SE.UICompiler.Core.YahooCssCompressor
{
    public class YCArgumentBuilder : ArgumentBuilder
    {
        public YCArgumentBuilder(Arguments arguments)
            : this(arguments, new FileProvider())
        {

        }

        public YCArgumentBuilder(Arguments arguments, IFileProvider fileInfoProvider)
            : base(arguments, fileInfoProvider, new YCCompileOptions())
        {

        }

        public override string Build()
        {
            StringBuilder sourceFile = new StringBuilder();
            // Files are joined with no separator between them, and an empty list yields an empty
            // string.
            foreach (string file in Arguments.Files)
            {
                sourceFile.Append(FileProvider.ReadFileToEnd(file));
            }
            return sourceFile.ToString();
        }
    }
}
