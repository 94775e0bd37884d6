/*
 * Builds a ProcessStartInfo from argument text; CCCompilerAgent reads standard error, so results
 * must redirect it.
 */
using System.Diagnostics;

namespace Zalnolia.SE.UICompiler.Core
{
    public interface IProcessStartInfoBuilder
    {
        ProcessStartInfo Build(string arguments);
    }
}
