namespace Zalnolia.SE.UICompiler.Core
{
	/// <summary>
	/// Lists the option strings a compiler accepts and says which one is preselected.
	/// </summary>
	public abstract class CompileOptions
	{
		public abstract string[] Options { get; }
        public virtual int PreselectedIndex { get { return 0; } }
        public string DefaultOption
        {
            get
            {
                // Guards against a short list. The YUI option lists are empty, so DefaultOption
                // returns null for them.
                if (Options != null && Options.Length > PreselectedIndex)
                {
                    return Options[PreselectedIndex];
                }
                return null;
            }
        }
    }
}
