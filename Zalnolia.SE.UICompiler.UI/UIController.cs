/*
 * Connects a view to compile agents: Start sets up the view for the REST Closure Compiler, loads
 * its options and subscribes to the view's events. Each compile runs on a new thread, and its
 * result goes back to the stored view.
 */
using System.Threading;
using Zalnolia.SE.UICompiler.Core;
using Zalnolia.SE.UICompiler.UI.Models;
using Zalnolia.SE.UICompiler.UI.Views;

namespace Zalnolia.SE.UICompiler.UI
{
    public class UIController
    {
        private static UIController _instance;
        private Thread WorkerThread { get; set; }
        private IUCompilerView View { get; set; }

        /// <summary>
        /// View is stored so agent_CompilationDone can reach it; until Start runs, a result would
        /// find no view.
        /// </summary>
        public void Start(IUCompilerView view)
        {
            var factory = CompileAgentFactory.CreateAgentFactory(CompileType.ClosureCompilerREST);
            view.SetCompileOptionList(factory.GetCompileOptions());
            view.SetCompileType(CompileType.ClosureCompilerREST);
            view.Compile += new Views.Handlers.CompileHandler(view_Compile);
            view.CompileTypeChanged += new Views.Handlers.CompileTypeChangedHandler(view_CompileTypeChanged);
            View = view;
        }

        void view_CompileTypeChanged(IUCompilerView view, CompileTypeChangedEventArgs e)
        {
            // The option list is reloaded from the newly selected compiler's factory.
            view.SetCompileType(e.CompileType);

            var factory = CompileAgentFactory.CreateAgentFactory(e.CompileType);
            view.SetCompileOptionList(factory.GetCompileOptions());
        }

        void view_Compile(IUCompilerView view, CompileEventArgs e)
        {
            var factory = CompileAgentFactory.CreateAgentFactory(e.CompileType);
            var agent = factory.CreateCompilerAgent(e.Arguments);

            agent.CompilationDone += new CompilerAgent.CompilationDoneHandler(agent_CompilationDone);
            // Each compile starts its own thread; WorkerThread holds only the latest one.
            WorkerThread = new Thread(agent.CompileAsync);
            WorkerThread.Start();
        }

        /// <summary>
        /// Called from the agent rather than the UI thread, so the view must marshal its own
        /// updates.
        /// </summary>
        private void agent_CompilationDone(CompileResult result)
        {
            View.ShowResult(result);
        }

        /// <summary>
        /// Created on first use and returned on every later call.
        /// </summary>
        public static UIController Instance
        {
            get
            {
                if (_instance == null) { _instance = new UIController(); }
                return _instance;
            }
        }
    }
}
