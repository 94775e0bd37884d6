/*
 * Shows the list of source files, the compiler choice and the compile option, and acts as an
 * IUCompilerView: it raises Compile and CompileTypeChanged for whatever subscribes through that
 * interface and shows results handed back through ShowResult. Compile asks for an output path,
 * then builds Arguments from the model, the file list, that path and the option before raising
 * Compile. Results may arrive from another thread and are marshalled onto the form's thread before
 * any control is touched. Batch buttons save and load Arguments through the model, and loading
 * goes through SetArguments. saveFileDialog1.FileName is shared: it is the output path for
 * compiling and also one of the conditions for enabling Save batch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Zalnolia.SE.UICompiler.Core;
using Zalnolia.SE.UICompiler.UI.Models;
using Zalnolia.SE.UICompiler.UI.Views;
using Zalnolia.SE.UICompiler.UI.Views.Handlers;

namespace Zalnolia.SE.UICompiler.UI
{
    public partial class MainForm : Form, IUCompilerView
    {
        /// <summary>
        /// Lets ShowResult be passed to Invoke so it runs on the form's thread.
        /// </summary>
        private delegate void ShowResultDelegate(CompileResult result);

        public MainForm()
            : this(new UICompilerModel())
        {
        }

        public MainForm(UICompilerModel model)
        {
            if (model == null)
                throw new ArgumentNullException("model");

            Model = model;

            // Must run before the Set* calls below, which read and change controls that this
            // creates.
            InitializeComponent();
            SetRemoveButtonEnabled(false);
            SetCompileButtonEnabled(false);
            // The list is still empty here, so Save batch starts disabled.
            SetBatchButtonEnabled();
            // Index 1 of the designer's list, SIMPLE_OPTIMIZATIONS; SetCompileOptionList may later
            // replace these items.
            comboBox_CompileOption.SelectedItem = comboBox_CompileOption.Items[1];
        }

        private UICompilerModel Model { get; set; }

        private void button_AddFile_Click(object sender, EventArgs e)
        {
            // The filter follows the selected compiler's entity type, so a CSS compiler offers
            // .css files.
            openFileDialog1.Filter = SelectedFilter;
            var dialogResult = openFileDialog1.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                var selectedFiles = openFileDialog1.FileNames;
                // If any chosen file is already listed, none of the selection is added.
                if (FileAlreadyExists(selectedFiles))
                    return;

                foreach (var file in selectedFiles)
                    listView_Files.Items.Add(file);
            }
            // Runs even when the dialog is cancelled, so the Compile button state is always
            // re-checked.
            this.Refresh();

            CheckCompileButtonEnabled();
        }

        private void button_Compile_Click(object sender, EventArgs e)
        {
            // The dialog must run first because BuildArguments reads saveFileDialog1.FileName as
            // the output path.
            saveFileDialog1.Filter = SelectedFilter;
            var dialogResult = saveFileDialog1.ShowDialog();
            if (dialogResult != DialogResult.OK)
                return;

            // Stays on screen until ShowResult replaces it; if nothing handles Compile, it is
            // never replaced.
            textBox_Output.Text = "Compiling...";
            OnCompile(BuildArguments());
        }

        /// <summary>
        /// Must run on the form's thread. Success writes green text with a 24-hour year-month-day
        /// hours:minutes stamp and both sizes; failure writes red text; both end with the status
        /// message.
        /// </summary>
        private void ShowResult(CompileResult result)
        {
            var output = new StringBuilder();
            if (result.Success)
            {
                // Re-checked here because a successful compile follows a chosen output path, which
                // can make Save batch available.
                SetBatchButtonEnabled();
                textBox_Output.ForeColor = Color.DarkGreen;
                output.AppendLine(String.Format("Compilation done - {0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm")));
                output.AppendLine("Initial total filesize: " + result.InitialFileSize);
                output.AppendLine("Compiled filesize: " + result.CompiledFileSize);
                output.AppendLine("==============================");
            }
            else
            {
                textBox_Output.ForeColor = Color.Red;
                output.AppendLine("Compilation failed");
                output.AppendLine("==============================");
            }
            output.AppendLine(result.StatusMessage);
            textBox_Output.Text = output.ToString();
            textBox_Output.Refresh();
        }

        private void agent_CompilationDone(CompileResult result)
        {
            Invoke(new ShowResultDelegate(ShowResult), result);
        }
        /// <summary>
        /// Files keep the list's order. The option is set only when one is selected; otherwise the
        /// value from Model.CreateArguments stands.
        /// </summary>
        private Arguments BuildArguments()
        {
            var args = Model.CreateArguments(SelectedCompileType);
            foreach (ListViewItem listViewItem in listView_Files.Items)
                args.Files.Add(listViewItem.SubItems[0].Text);

            args.CompiledFileName = saveFileDialog1.FileName;
            if (comboBox_CompileOption.SelectedItem != null)
                args.CompileOption = comboBox_CompileOption.SelectedItem.ToString();

            return args;
        }

        private void listView_Files_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView_Files.SelectedIndices != null && listView_Files.SelectedIndices.Count > 0)
                SetRemoveButtonEnabled(true);
            else
                SetRemoveButtonEnabled(false);
        }

        private void SetRemoveButtonEnabled(bool enabled)
        {
            button_RemoveFile.Enabled = enabled;
        }

        private void SetCompileButtonEnabled(bool enabled)
        {
            button_Compile.Enabled = enabled;
        }
        /// <summary>
        /// Compile is enabled exactly when at least one file is listed.
        /// </summary>
        private void CheckCompileButtonEnabled()
        {
            button_Compile.Enabled = listView_Files.Items.Count > 0;
        }

        /// <summary>
        /// Save batch needs both a listed file and a non-empty output path from an earlier save
        /// dialog.
        /// </summary>
        private void SetBatchButtonEnabled()
        {
            if (listView_Files.Items.Count > 0 && !string.IsNullOrEmpty(saveFileDialog1.FileName))
                button_SaveBatch.Enabled = true;
            else
                button_SaveBatch.Enabled = false;
        }

        /// <summary>
        /// Compares each listed path with each chosen path using exact, case-sensitive string
        /// equality; the first match shows a message and ends the search.
        /// </summary>
        private bool FileAlreadyExists(string[] fileNames)
        {
            foreach (ListViewItem item in listView_Files.Items)
            {
                foreach (var fileName in fileNames)
                {
                    if (item.Text == fileName)
                    {
                        MessageBox.Show(string.Format("The file {0} already exists in the list", fileName));
                        return true;
                    }
                }
            }
            return false;
        }

        private void button_RemoveFile_Click(object sender, EventArgs e)
        {
            // The dialog offers only Yes and No, so anything other than No goes on to remove.
            var dialogResult = MessageBox.Show("Do you want to remove the selected files?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.No)
                return;
            foreach (ListViewItem item in listView_Files.SelectedItems)
                listView_Files.Items.Remove(item);

            CheckCompileButtonEnabled();
            // Without files there is nothing to batch, so Save batch is turned off here.
            if (listView_Files.Items.Count == 0)
                button_SaveBatch.Enabled = false;
            listView_Files.Refresh();
        }

        private void button_Clear_Click(object sender, EventArgs e)
        {
            var dialogResult = MessageBox.Show("Do you want to clear the list of files?", "Clear", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.No)
                return;
            listView_Files.Items.Clear();
            CheckCompileButtonEnabled();
            button_SaveBatch.Enabled = false;
        }

        private void button_Exit_Click(object sender, EventArgs e)
        {
            var dialogResult = MessageBox.Show("Do you want to exit?", "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.No)
                return;

            Close();
        }

        /// <summary>
        /// The cases follow the designer's item order: REST, local, YUI CSS, YUI JavaScript. No
        /// selection (-1) falls back to REST.
        /// </summary>
        private CompileType SelectedCompileType
        {
            get
            {
                switch (comboBox_Compiler.SelectedIndex)
                {
                    case 0:
                        return CompileType.ClosureCompilerREST;
                    case 1:
                        return CompileType.ClosureCompilerLocal;
                    case 2:
                        return CompileType.YUICompressorCss;
                    case 3:
                        return CompileType.YUICompressorJavaScript;
                    default:
                        return CompileType.ClosureCompilerREST;
                }
            }
        }

        /// <summary>
        /// Filter strings use the dialog's "description|pattern" form; an unknown entity type falls
        /// back to JavaScript.
        /// </summary>
        private string SelectedFilter
        {
            get
            {
                switch (SelectedCompileType.EntityType)
                {
                    case CompileEntityType.JavaScript:
                        return "Javascript files (*.js)|*.js";
                    case CompileEntityType.Css:
                        return "Stylesheets (*.css)|*.css";
                    default:
                        return "Javascript files (*.js)|*.js";
                }
            }
        }

        #region IUCompilerView
        #region Compile event
        /// <summary>
        /// Private backing field, so the event is only reachable through the IUCompilerView
        /// interface.
        /// </summary>
        private event CompileHandler _compile;
        event CompileHandler IUCompilerView.Compile
        {
            add { _compile += value; }
            remove { _compile -= value; }
        }

        /// <summary>
        /// The compile type is read at the moment the event is raised, alongside the prepared
        /// arguments.
        /// </summary>
        private void OnCompile(Arguments args)
        {
            if (_compile != null)
                _compile(this, new CompileEventArgs(args, SelectedCompileType));
        }
        #endregion

        #region CompileTypeChanged event
        private event CompileTypeChangedHandler _compileTypeChanged;
        event CompileTypeChangedHandler IUCompilerView.CompileTypeChanged
        {
            add { _compileTypeChanged += value; }
            remove { _compileTypeChanged -= value; }
        }

        private void OnCompileTypeChanged()
        {
            if (_compileTypeChanged != null)
                _compileTypeChanged(this, new CompileTypeChangedEventArgs(SelectedCompileType));
        }
        #endregion

        #region Methods
        /// <summary>
        /// When called from a worker thread, Invoke blocks that thread until ShowResult has
        /// finished on the form's thread.
        /// </summary>
        void IUCompilerView.ShowResult(CompileResult result)
        {
            if (InvokeRequired)
            {
                Invoke(new ShowResultDelegate(ShowResult), result);
                return;
            }
            ShowResult(result);
        }

        void IUCompilerView.SetCompileOptionList(CompileOptions options)
        {
            comboBox_CompileOption.Items.Clear();
            // An empty option list leaves the combo box empty with nothing selected.
            // PreselectedIndex must lie within the options, or the ComboBox throws.
            if (options.Options.Count() > 0)
            {
                foreach (var option in options.Options)
                    comboBox_CompileOption.Items.Add(option);
                comboBox_CompileOption.SelectedIndex = options.PreselectedIndex;
            }
        }

        void IUCompilerView.SetCompileType(CompileType compileType)
        {
            var textHeaderText = string.Empty;

            // Assigning a different index raises SelectedIndexChanged, which raises
            // CompileTypeChanged again. A supplier not listed leaves the selection as it was.
            switch (compileType.Supplier)
            {
                case CompileSupplier.ClosureCompilerLocal: comboBox_Compiler.SelectedIndex = 1; break;
                case CompileSupplier.ClosureCompilerREST: comboBox_Compiler.SelectedIndex = 0; break;
                case CompileSupplier.YUICompressorCss: comboBox_Compiler.SelectedIndex = 2; break;
                case CompileSupplier.YUICompressorJavaScript: comboBox_Compiler.SelectedIndex = 3; break;
            }

            switch (compileType.EntityType)
            {
                case CompileEntityType.JavaScript: textHeaderText = "JavaScript files"; break;
                case CompileEntityType.Css: textHeaderText = "Css files"; break;
                default: textHeaderText = "Files"; break;
            }
            groupBox_Files.Text = textHeaderText;
            groupBox_Files.Refresh();
        }

        /// <summary>
        /// Steps run in this order so the compiler, and through its handlers the option list, are
        /// in place before files are replaced and the saved option is chosen.
        /// </summary>
        void IUCompilerView.SetArguments(Arguments arguments)
        {
            ((IUCompilerView)this).SetCompileType(arguments.CompileType);

            listView_Files.Items.Clear();
            foreach (var file in arguments.Files)
                listView_Files.Items.Add(file);

            // Skipped when the current compiler has no options, leaving the combo box empty.
            if (comboBox_CompileOption.Items.Count > 0)
                comboBox_CompileOption.SelectedItem = arguments.CompileOption;
        }
        #endregion
        #endregion
        #region Event handlers

        private void comboBox_Compiler_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnCompileTypeChanged();
        }

        private void button_SaveBatch_Click(object sender, EventArgs e)
        {
            // Built before the dialog, which gives the output name its batch path; the output name is
            // put back after it, for the next compile or batch.
            var args = BuildArguments();
            // Compile puts back SelectedFilter, so this XML filter only lasts for this dialog.
            saveFileDialog1.Filter = "Xml files (*.xml)|*.xml";
            var dialogResult = saveFileDialog1.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                Model.SaveAsBatch(saveFileDialog1.FileName, args);
                MessageBox.Show("Batchfile saved", "Batch", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            saveFileDialog1.FileName = args.CompiledFileName;
        }

        private void button_OpenBatch_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Xml files (*.xml)|*.xml";
            openFileDialog1.Title = "Open batch file";
            var dialogResult = openFileDialog1.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // Loaded values replace the whole list; the Compile button is then re-checked, but
                // Save batch is not.
                var args = Model.OpenBatch(openFileDialog1.FileName);
                ((IUCompilerView)this).SetArguments(args);

                CheckCompileButtonEnabled();
            }
        }
        #endregion
    }
}
