/*
 * Saves compressed CSS to the output file and reports success.
 */
using System;

namespace Zalnolia.SE.UICompiler.Core.YahooCssCompressor
{
    public class YCResultBuilder : ResultBuilder
    {
        internal YCResultBuilder(Arguments arguments)
            : this(arguments, new FileProvider())
        {

        }

        public YCResultBuilder(Arguments arguments, IFileProvider fileInfoProvider)
            : base(arguments, fileInfoProvider)
        {

        }

        public override CompileResult Build(string cssResult, DateTime compilationStartedAt)
        {
            CompileResult result = new CompileResult(Arguments.Files, Arguments.CompiledFileName);
            // The CSS text is not checked: the result is marked successful whenever SaveToFile
            // returns, even for an empty string.
            FileInfoProvider.SaveToFile(Arguments.CompiledFileName, cssResult);
            result.Success = true;
            result.StatusMessage = "Compiled file: " + Arguments.CompiledFileName;
            return result;
        }
    }
}
