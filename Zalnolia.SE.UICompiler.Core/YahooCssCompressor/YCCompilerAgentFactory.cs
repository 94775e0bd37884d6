/*
 * Produces the matching agent, arguments and compile options for this compressor, with each call
 * returning a new object.
 */
namespace Zalnolia.SE.UICompiler.Core.YahooCssCompressor
{
    public class YCCompilerAgentFactory : CompileAgentFactory
    {
        /// <summary>
        /// Passes the arguments unchanged to a new YCCompilerAgent.
        /// </summary>
        public override CompilerAgent CreateCompilerAgent(Arguments arguments)
        {
            return new YCCompilerAgent(arguments);
        }

        public override Arguments CreateArguments()
        {
            return new YCArguments();
        }

        public override CompileOptions GetCompileOptions()
        {
            return new YCCompileOptions();
        }
    }
}
