/*
 * Builds the command line that runs the Closure Compiler jar from the Components folder beside the
 * app. It names the UTF-8 input, each source file, the output file and the compilation level.
 */
using System.IO;
using System.Text;

namespace Zalnolia.SE.UICompiler.Core.ClosureCompiler
{
    public class CCArgumentBuilder : ArgumentBuilder
    {
        public CCArgumentBuilder(Arguments arguments)
            : this(arguments, new FileProvider())
        {
        }

        public CCArgumentBuilder(Arguments arguments, IFileProvider fileInfoProvider)
            : base(arguments, fileInfoProvider, new CCCompileOptions())
        {
        }

        public override string Build()
        {
            var jarPath = Path.Combine(AppFolder, "Components", "compiler.jar");

            var sb = new StringBuilder();
            sb.AppendFormat(@"-jar ""{0}"" --charset UTF-8", jarPath);

            // Each input file gets its own --js flag, in list order; for a.js and b.js the string
            // holds --js "a.js" --js "b.js".
            foreach (string file in Arguments.Files)
            {
                sb.AppendFormat(@" --js ""{0}""", file);
            }

            sb.AppendFormat(@" --js_output_file ""{0}""", Arguments.CompiledFileName);
            sb.Append(@" --summary_detail_level 1");

            sb.AppendFormat(" --compilation_level {0}", Arguments.CompileOption);

            return sb.ToString();
        }
    }
}
