/*
 * Saves compressed JavaScript to the output file and reports success, in the same way as the CSS
 * result builder.
 */
using System;

namespace Zalnolia.SE.UICompiler.Core.YahooJavaScriptCompressor
{
    public class YJResultBuilder : ResultBuilder
    {
        internal YJResultBuilder(Arguments arguments)
            : this(arguments, new FileProvider())
        {

        }
        public YJResultBuilder(Arguments arguments, IFileProvider fileInfoProvider)
            : base(arguments, fileInfoProvider)
        {

        }

        public override CompileResult Build(string jsResult, DateTime compilationStartedAt)
        {
            var result = new CompileResult(Arguments.Files, Arguments.CompiledFileName);
            // The file is written before Success is set, so an exception from SaveToFile leaves no
            // result at all; any result that is returned is marked successful.
            FileInfoProvider.SaveToFile(Arguments.CompiledFileName, jsResult);
            result.Success = true;
            result.StatusMessage = "Compiled file: " + Arguments.CompiledFileName;
            return result;
        }
    }
}
