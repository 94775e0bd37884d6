using System;
using System.Diagnostics;

namespace Zalnolia.SE.UICompiler.Core
{
	/// <summary>
	/// Creates start info that runs the given executable with no window and with its output
	/// captured.
	/// </summary>
	public class ProcessStartInfoBuilder : IProcessStartInfoBuilder
	{
		public ProcessStartInfoBuilder(string exeFileName)
		{
			if (string.IsNullOrEmpty(exeFileName))
				throw new ArgumentNullException("exeFileName", "value cannot be null");

			_exeFileName = exeFileName;
		}
		private string _exeFileName = string.Empty;

		ProcessStartInfo IProcessStartInfoBuilder.Build(string arguments)
		{
			ProcessStartInfo info = new ProcessStartInfo(_exeFileName, arguments); 
			// Shell execution must be off for standard output and error to be redirected. The
			// caller then has to read both streams.
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			info.ErrorDialog = false;
			info.CreateNoWindow = true;
			return info;
		}
	}
}
