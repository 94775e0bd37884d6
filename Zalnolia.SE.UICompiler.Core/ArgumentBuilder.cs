/*
 * Base for the classes that turn an Arguments object into the single string a compiler back end
 * consumes. The constructor checks its inputs and settles the compile option before any subclass
 * code runs. A subclass's Build can therefore read Arguments.CompileOption without checking it
 * again.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Zalnolia.SE.UICompiler.Core
{
    public abstract class ArgumentBuilder
    {
        public ArgumentBuilder(Arguments arguments, CompileOptions compileOptions)
            : this(arguments, new FileProvider(), compileOptions)
        {
        }

        public ArgumentBuilder(Arguments arguments, IFileProvider fileInfoProvider, CompileOptions compileOptions)
        {


            if (arguments == null)
            {
                throw new ArgumentNullException("arguments", "value cannot be null");
            }

            if (fileInfoProvider == null)
            {
                throw new ArgumentNullException("fileSizeProvider", "value cannot be null");
            }

            // Option checks run only when the back end declares options; with an empty list any
            // CompileOption, including none, passes through. Otherwise a blank option is replaced
            // by the default, which changes the caller's Arguments object in place.
            if (compileOptions.Options.Length > 0)
            {
                if (string.IsNullOrEmpty(arguments.CompileOption))
                {
                    arguments.CompileOption = compileOptions.DefaultOption;
                }

                if (string.IsNullOrEmpty(arguments.CompileOption))
                {
                    throw new ArgumentNullException("arguments.CompileOption", "value cannot be null or empty");
                }

                if (!compileOptions.Options.Contains(arguments.CompileOption))
                {
                    throw new ArgumentException(String.Format("Invalid CompileOption: '{0}'", arguments.CompileOption), "arguments.CompileOption");
                }
            }


            Arguments = arguments;
            FileProvider = fileInfoProvider;
        }

        protected Arguments Arguments
        {
            get;
            private set;
        }

        protected IFileProvider FileProvider { get; private set; }

        protected string AppFolder
        {
            get
            {
                // This is the directory of the assembly that holds this class, not the process's
                // working directory.
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
        }

        public abstract string Build();
    }
}
