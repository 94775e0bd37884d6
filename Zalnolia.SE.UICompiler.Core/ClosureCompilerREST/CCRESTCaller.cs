/*
 * Posts caller-supplied form-encoded data to the Closure Compiler web service in one synchronous
 * request and returns the raw response body unparsed.
 */
using System.Net;
using System.IO;

namespace Zalnolia.SE.UICompiler.Core.ClosureCompilerREST
{
    internal static class CCRESTCaller
    {
        internal static string Call(string postData)
        {
            WebRequest request = WebRequest.Create("https://closure-compiler.appspot.com/compile");

            request.ContentType = "application/x-www-form-urlencoded";
            request.Method = "POST";

            // The writer is disposed before GetResponse, so the request body is flushed and its
            // stream closed first.
            using (StreamWriter requestStreamWriter = new StreamWriter(request.GetRequestStream()))
            {
                requestStreamWriter.Write(postData);
            }

            using (WebResponse response = request.GetResponse())
            {
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    return sr.ReadToEnd();
                }
            }
        }
    }
}
