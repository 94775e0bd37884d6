/*
 * Builds a CompileResult after a compile run by combining the compiler's status message with a
 * check on the output file. Build starts from success when the message is empty.
 * SetFileInfoOnResult may then turn success off and appends file details, and the compiler message
 * is appended after those details. File checks go through the IFileProvider passed to the base
 * class, which the public constructor lets callers supply.
 */
using System;
using System.Text;

namespace Zalnolia.SE.UICompiler.Core.ClosureCompiler
{

    /// <summary>
    /// Encapsulates result created by compilation process
    /// </summary>
    public class CCResultBuilder : ResultBuilder
    {
       
        internal CCResultBuilder(Arguments arguments)
            : this(arguments, new FileProvider())
        {
           
        }

        public CCResultBuilder(Arguments arguments,IFileProvider fileInfoProvider)
            : base(arguments, fileInfoProvider)
            {
                
            }

        /// <summary>
        /// Set information about the compiled file
        /// </summary>
        /// <param name="result">Compilation result</param>
        /// <param name="compileTime">The date and time when compilation process started</param>

        private void SetFileInfoOnResult(CompileResult result, DateTime compileTime)
        {
            var info = new StringBuilder();

            String compiledFileName =  this.Arguments.CompiledFileName;

            // A missing output file fails the result regardless of the compiler message and skips
            // the timestamp check.
            if (!FileInfoProvider.FileExists(compiledFileName))
            {
               
                result.Success = false;
                info.AppendLine("No file was created");
                result.StatusMessage += Environment.NewLine + info;
                return;

            }


            DateTime fileCreationTime = FileInfoProvider.GetLastWriteTime(compiledFileName);

            info.AppendLine("Compiled file: " + compiledFileName);

            // A file last written before compilation started is left over from an earlier run. For
            // example, a start of 10:00:05 and a write time of 10:00:00 mark failure, while equal
            // times count as new.
            if (fileCreationTime < compileTime)
            {
                info.AppendLine("A new file was not created");
                info.AppendLine("The current file was created " + fileCreationTime.ToString("yyyy-MM-dd HH:mm:ss"));
                result.Success = false;
            }
            else
            {
                info.AppendLine("Creation time: " + fileCreationTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            result.StatusMessage += Environment.NewLine + info;
        }

        /// <summary>
        /// Calculates result from compilation
        /// </summary>
        /// <param name="statusMessage">Compilation status message</param>
        /// <param name="compilationStartedAt">The date and time when compilation process started</param>
        /// <returns></returns>
        public override CompileResult Build(String statusMessage, DateTime compilationStartedAt)
        {
            // Success here reflects only the compiler message. SetFileInfoOnResult below can still
            // set it to false but never back to true.
            CompileResult result = new CompileResult(this.Arguments.Files, this.Arguments.CompiledFileName);
            if (String.IsNullOrEmpty(statusMessage))
            {
                result.Success = true;
            }
            else
            {
                result.Success = false;
            }

            SetFileInfoOnResult(result, compilationStartedAt);

            // This is appended after the file details, so the status text reads newline, file
            // info, newline, compiler message.
            if (!String.IsNullOrEmpty(statusMessage))
                result.StatusMessage += Environment.NewLine + statusMessage;


            return result;
        }
    }
}
