using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zalnolia.SE.UICompiler.UI;

namespace Zalnolia.SE.UICompiler.Tests
{
    /// <summary>
    /// The main window as Main joins it: a MainForm handed to UIController.Instance.Start.
    /// </summary>
    public class WindowTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void StartsWithClosureLevelsThenChoosingYuiCssEmptiesTheOptions()
        {
            using (var form = new MainForm())
            {
                UIController.Instance.Start(form);
                var compiler = Find<ComboBox>(form, "comboBox_Compiler");
                var options = Find<ComboBox>(form, "comboBox_CompileType");

                Assert.Equal("CC REST API Js", compiler.SelectedItem);
                Assert.Equal(new[] { "WHITESPACE_ONLY", "SIMPLE_OPTIMIZATIONS", "ADVANCED_OPTIMIZATIONS" }, options.Items.Cast<string>());
                Assert.Equal("SIMPLE_OPTIMIZATIONS", options.SelectedItem);

                compiler.SelectedItem = "YUI Css";

                Assert.Empty(options.Items);
                Assert.Equal("Css files", Find<GroupBox>(form, "groupBox1").Text);
            }
        }
    }
}
