/*
 * Builds the main form as Main does and starts the shared UI controller on it. The tests then
 * check the compiler box, the option box and the file list, finding each control by name. Each
 * test disposes its form, and the same controller instance is started again on every new form.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zalnolia.SE.UICompiler.Core.ClosureCompiler;
using Zalnolia.SE.UICompiler.UI;
using Zalnolia.SE.UICompiler.UI.Views;

namespace Zalnolia.SE.UICompiler.Tests
{
    /// <summary>
    /// The main window as Main joins it: a MainForm handed to UIController.Instance.Start.
    /// </summary>
    public class WindowTests
    {
        /// <summary>
        /// The search covers nested controls, and Single throws unless exactly one control has that
        /// name.
        /// </summary>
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
                var options = Find<ComboBox>(form, "comboBox_CompileOption");

                // At start the REST compiler is chosen, with its three levels listed and
                // SIMPLE_OPTIMIZATIONS selected.
                Assert.Equal("CC REST API Js", compiler.SelectedItem);
                Assert.Equal(new[] { "WHITESPACE_ONLY", "SIMPLE_OPTIMIZATIONS", "ADVANCED_OPTIMIZATIONS" }, options.Items.Cast<string>());
                Assert.Equal("SIMPLE_OPTIMIZATIONS", options.SelectedItem);

                // Setting SelectedItem fires the change handling, which empties the options and
                // retitles the files group.
                compiler.SelectedItem = "YUI Css";

                Assert.Empty(options.Items);
                Assert.Equal("Css files", Find<GroupBox>(form, "groupBox_Files").Text);
            }
        }

        [Fact]
        public void AnOpenedBatchListsItsFilesAndSelectsItsCompilerAndOption()
        {
            using (var form = new MainForm())
            {
                UIController.Instance.Start(form);
                // No compile type is given here: the compiler box must show CC Local Js for
                // CCArguments.
                var arguments = new CCArguments { CompileOption = "ADVANCED_OPTIMIZATIONS" };
                arguments.Files.AddRange(new[] { "/src/a.js", "/src/b.js" });

                ((IUCompilerView)form).SetArguments(arguments);

                // The files are listed in the order they were added.
                Assert.Equal(new[] { "/src/a.js", "/src/b.js" }, Find<ListView>(form, "listView_Files").Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("CC Local Js", Find<ComboBox>(form, "comboBox_Compiler").SelectedItem);
                Assert.Equal("ADVANCED_OPTIMIZATIONS", Find<ComboBox>(form, "comboBox_CompileOption").SelectedItem);
            }
        }
    }
}
