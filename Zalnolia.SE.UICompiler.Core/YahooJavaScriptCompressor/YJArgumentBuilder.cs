using System.Linq;
using System.Text;

namespace Zalnolia.SE.UICompiler.Core.YahooJavaScriptCompressor
{
    public class YJArgumentBuilder : ArgumentBuilder
    {
        public YJArgumentBuilder(Arguments arguments)
            : this(arguments, new FileProvider())
        {

        }

        public YJArgumentBuilder(Arguments arguments, IFileProvider fileProvider)
            : base(arguments, fileProvider, new YJCompileOptions())
        {
        }

        /// <summary>
        /// Returns the JavaScript source itself: files joined in list order, each followed by a line
        /// break so that a closing line comment cannot swallow the next file. An empty list yields
        /// an empty string.
        /// </summary>
        public override string Build()
        {
            var sourceFile = new StringBuilder();
            foreach (var file in Arguments.Files)
            {
                sourceFile.AppendLine(FileProvider.ReadFileToEnd(file));
            }

            return sourceFile.ToString();
        }
    }
}
