/*
 * Turns the XML reply of the Closure Compiler web service into a CompileResult. Build looks for a
 * non-empty compiledCode element and, if it finds one, writes that code to the output file.
 * Otherwise it sends a second request asking for errors and formats that reply into the status
 * message. Both requests use the same Arguments, so the error request describes the same files as
 * the failed compile.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Zalnolia.SE.UICompiler.Core.ClosureCompilerREST
{
    public class CCRESTResultBuilder : ResultBuilder
    {
        public CCRESTResultBuilder(Arguments arguments)
            : this(arguments, new FileProvider())
        {

        }

        public CCRESTResultBuilder(Arguments arguments, IFileProvider fileProvider)
            : base(arguments, fileProvider)
        {
        }

        /// <summary>
        /// Sends an extra service call whose output type is errors, so a failed compile costs a
        /// second request; its XML reply feeds the two passes below.
        /// </summary>
        private void SetErrorInfo(CompileResult result)
        {
            var argBuilder = new CCRESTArgumentBuilder(Arguments, "errors");
            string errorsResponse = CCRESTCaller.Call(argBuilder.Build());
            XElement xmlErrors = XElement.Parse(errorsResponse);

            // Only error elements directly under errors are compiler errors. Each one becomes its
            // type, its line number and the offending source line, followed by a blank line.
            var errors = from d in xmlErrors.Descendants("error")
                         where d.Parent.Name == "errors"
                         select d;
            var sb = new StringBuilder();
            foreach (var error in errors)
            {
                sb.Append("Error type=" + error.Attribute("type").Value);
                sb.AppendLine();
                sb.Append("line: " + error.Attribute("lineno").Value);
                sb.AppendLine();
                sb.AppendLine(error.Attribute("line").Value);
                sb.AppendLine();
            } //it may be more serverErrors as well, then we add them
            errors = from d in xmlErrors.Descendants("error")
                     where d.Parent.Name == "serverErrors"
                     select d;
            foreach (var error in errors)
            {
                sb.Append("Error code=" + error.Attribute("code").Value);
                sb.Append(" ");
                sb.AppendLine("description=" + error.Value);
                sb.AppendLine();
            }
            result.StatusMessage = sb.ToString();
        }

        public override CompileResult Build(string statusMessage, DateTime compilationStartedAt)
        {

            var result = new CompileResult(Arguments.Files, Arguments.CompiledFileName);

            XElement xmlResult = XElement.Parse(statusMessage);
            // A missing or empty compiledCode element counts as failure, whatever else the reply
            // holds.
            var compiledCode = xmlResult.Descendants("compiledCode").FirstOrDefault();
            if (compiledCode != null && !string.IsNullOrEmpty(compiledCode.Value))
            {
                // The XML reader has already decoded the code text, so it is written as it is.
                FileInfoProvider.SaveToFile(Arguments.CompiledFileName, compiledCode.Value);

                result.Success = true;
                result.StatusMessage = string.Format("Compiled file: {0}", Arguments.CompiledFileName);
            }
            else
            {
                result.Success = false;
                SetErrorInfo(result); //get more detailed info about errors and put in compile result
            }

            return result;
        }
    }
}
