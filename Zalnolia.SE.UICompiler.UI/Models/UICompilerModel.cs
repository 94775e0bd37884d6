/*
 * Connects the UI to the Core library without holding any state. Each method builds a short-lived
 * Core object and returns its result, so the calls need no set order.
 */
using Zalnolia.SE.UICompiler.Core;
using Zalnolia.SE.UICompiler.Core.Batch;

namespace Zalnolia.SE.UICompiler.UI.Models
{
    public class UICompilerModel
    {
        public UICompilerModel()
        {

        }

        public Arguments CreateArguments(CompileType compileType)
        {
            // A new factory is chosen on every call from the given compile type, so switching
            // types needs no reset.
            CompileAgentFactory factory = CompileAgentFactory.CreateAgentFactory(compileType);
            return factory.CreateArguments();
        }

        public bool SaveAsBatch(string batchFilePath, Arguments arguments)
        {
            BatchPersistor persistor = new BatchPersistor(batchFilePath, arguments);
            return persistor.CreateBatchFile();
        }

        public Arguments OpenBatch(string batchFilePath)
        {
            BatchJob job = new BatchJob(batchFilePath);
            // No compile type is passed here, so the batch alone decides which arguments are
            // built.
            return CompileAgentFactory.CreateArgumentsFromBatch(job);
        }
    }
}
