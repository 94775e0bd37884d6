// Stand-in for the Yahoo.Yui.Compressor library (YUI Compressor .NET), which the package
// registry here does not serve. It offers only the two members the Core calls and hands the
// minifying to the NUglify package.
using System;
using System.Linq;
using NUglify;

namespace Yahoo.Yui.Compressor
{
    public static class CssCompressor
    {
        public static string Compress(string source)
        {
            // The CSS compressor does not parse: it hands back NUglify's code also when NUglify reports errors.
            return Uglify.Css(source).Code ?? string.Empty;
        }
    }

    public static class JavaScriptCompressor
    {
        public static string Compress(string source)
        {
            var result = Uglify.Js(source);
            // Script errors throw rather than hand back half-minified text.
            if (result.HasErrors)
            {
                throw new InvalidOperationException(string.Join(Environment.NewLine,
                    result.Errors.Where(e => e.IsError).Select(e => e.ToString())));
            }
            return result.Code ?? string.Empty;
        }
    }
}
