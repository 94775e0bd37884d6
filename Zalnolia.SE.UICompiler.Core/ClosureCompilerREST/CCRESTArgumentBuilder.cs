using System;
using System.Text;

namespace Zalnolia.SE.UICompiler.Core.ClosureCompilerREST
{
	/// <summary>
	/// Builds the request body for the Closure Compiler REST service as a form-style string. The
	/// text of every input file is percent-escaped into js_code. The compilation level, the XML
	/// output format and output_info follow; output_info defaults to compiled_code. Files are read
	/// through the injected file provider, and Arguments comes from the base builder.
	/// </summary>
	public class CCRESTArgumentBuilder : ArgumentBuilder
	{
		public CCRESTArgumentBuilder(Arguments arguments) : 
			this(arguments, new FileProvider(), new CCRESTCompileOptions(), "compiled_code")
		{
		}
		public CCRESTArgumentBuilder(Arguments arguments, string outputInfo) : 
			this(arguments, new FileProvider(), new CCRESTCompileOptions(), outputInfo)
		{
		}
		public CCRESTArgumentBuilder(Arguments arguments, IFileProvider fileProvider, CompileOptions compileOptions) :
            this(arguments, fileProvider, compileOptions, "compiled_code")
        {
        }
		public CCRESTArgumentBuilder(Arguments arguments, IFileProvider fileProvider, CompileOptions compileOptions, string outputInfo)
			: base(arguments, fileProvider, compileOptions)
		{
			OutputInfo = outputInfo;
		}

		private string OutputInfo { get; set; }

		private void SetJSCode(StringBuilder sb)
		{
			// All files are escaped and joined into one js_code value, in list order, each followed by
			// a line break so that a closing line comment cannot swallow the next file.
			sb.Append("js_code=");
			
			foreach (string file in Arguments.Files)
			{
				// With the default FileProvider, a missing file reads as an empty string, so it
				// contributes only the line break.
				string content = FileProvider.ReadFileToEnd(file) + Environment.NewLine;
				content = HttpEncode(content);

				sb.Append(content);
			}
		}

		private string HttpEncode(string str)
		{
			// EscapeDataString escapes characters such as & and =, so code text cannot split the
			// form fields. A space becomes %20.
			return System.Uri.EscapeDataString(str);
		}

		public override string Build()
		{
			var sb = new StringBuilder();

			SetJSCode(sb);
			// For SIMPLE_OPTIMIZATIONS and the default output info, the body ends in
			// &compilation_level=SIMPLE_OPTIMIZATIONS&output_format=xml&output_info=compiled_code.
			sb.AppendFormat("&compilation_level={0}", Arguments.CompileOption);
			sb.Append("&output_format=xml");
			sb.AppendFormat("&output_info={0}", OutputInfo);

			return sb.ToString();
		}
	}
}
