using System;
using System.Collections.Generic;

namespace Zalnolia.SE.UICompiler.Core
{
	/// <summary>
	/// Describes one compile run. The caller sets Success and StatusMessage. The sizes are read
	/// from the file provider on every property access, so they show the files as they are at that
	/// moment.
	/// </summary>
	public class CompileResult
	{
		private IFileProvider _fileSizeProvider;
		private IEnumerable<string> _files;
		private string _compiledFilePath;

		public CompileResult(IEnumerable<string> files, string compiledFilePath)
			: this(files, compiledFilePath, new FileProvider())
		{
		}

		public CompileResult(IEnumerable<string> files, string compiledFilePath, IFileProvider fileSizeProvider)
		{
			if (fileSizeProvider == null)
				throw new ArgumentNullException("fileSizeProvider", "value cannot be null");

			if (files == null)
				throw new ArgumentNullException("files", "value cannot be null");

			_fileSizeProvider = fileSizeProvider;
			_files = files;
			_compiledFilePath = compiledFilePath;
		}

		public bool Success { get; set; }
		public string StatusMessage { get; set; }

		public long InitialFileSize 
		{ 
			get
			{
				long totalInitialFileSize = 0;

				// The file sequence is enumerated on every read. With the default provider, a
				// missing file throws from FileInfo.Length.
				foreach (string f in _files)
				{
					totalInitialFileSize += _fileSizeProvider.GetFileSize(f);
				}

				return totalInitialFileSize;
			}
		}
		public long CompiledFileSize
		{
			get { return _fileSizeProvider.GetFileSize(_compiledFilePath); }
		}
		public float CompressFactor
		{
			get 
			{
				// If either size is 0 the result is 0, so there is no division. For example, 1000
				// input bytes compiled to 400 give 0.4.
				if (CompiledFileSize == 0 || InitialFileSize == 0)
					return 0;

				return (float)CompiledFileSize / InitialFileSize;
			}
		}
	}
}
