namespace Zalnolia.SE.UICompiler.UI
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox_Files = new System.Windows.Forms.GroupBox();
            this.label_Compiler = new System.Windows.Forms.Label();
            this.comboBox_Compiler = new System.Windows.Forms.ComboBox();
            this.label_CompileOption = new System.Windows.Forms.Label();
            this.comboBox_CompileOption = new System.Windows.Forms.ComboBox();
            this.button_Clear = new System.Windows.Forms.Button();
            this.label_OutputPath = new System.Windows.Forms.Label();
            this.button_Compile = new System.Windows.Forms.Button();
            this.button_RemoveFile = new System.Windows.Forms.Button();
            this.button_AddFile = new System.Windows.Forms.Button();
            this.listView_Files = new System.Windows.Forms.ListView();
            this.columnHeader_FullPath = new System.Windows.Forms.ColumnHeader();
            this.groupBox_Output = new System.Windows.Forms.GroupBox();
            this.textBox_Output = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.button_Exit = new System.Windows.Forms.Button();
            this.button_SaveBatch = new System.Windows.Forms.Button();
            this.button_OpenBatch = new System.Windows.Forms.Button();
            this.groupBox_Files.SuspendLayout();
            this.groupBox_Output.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Files
            // 
            this.groupBox_Files.Controls.Add(this.label_Compiler);
            this.groupBox_Files.Controls.Add(this.comboBox_Compiler);
            this.groupBox_Files.Controls.Add(this.label_CompileOption);
            this.groupBox_Files.Controls.Add(this.comboBox_CompileOption);
            this.groupBox_Files.Controls.Add(this.button_Clear);
            this.groupBox_Files.Controls.Add(this.label_OutputPath);
            this.groupBox_Files.Controls.Add(this.button_Compile);
            this.groupBox_Files.Controls.Add(this.button_RemoveFile);
            this.groupBox_Files.Controls.Add(this.button_AddFile);
            this.groupBox_Files.Controls.Add(this.listView_Files);
            this.groupBox_Files.Location = new System.Drawing.Point(13, 13);
            this.groupBox_Files.Name = "groupBox_Files";
            this.groupBox_Files.Size = new System.Drawing.Size(619, 180);
            this.groupBox_Files.TabIndex = 0;
            this.groupBox_Files.TabStop = false;
            this.groupBox_Files.Text = "JavaScript files";
            // 
            // label_Compiler
            // 
            this.label_Compiler.AutoSize = true;
            this.label_Compiler.Location = new System.Drawing.Point(6, 136);
            this.label_Compiler.Name = "label_Compiler";
            this.label_Compiler.Size = new System.Drawing.Size(47, 13);
            this.label_Compiler.TabIndex = 7;
            this.label_Compiler.Text = "Compiler";
            // 
            // comboBox_Compiler
            // 
            this.comboBox_Compiler.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Compiler.FormattingEnabled = true;
            this.comboBox_Compiler.Items.AddRange(new object[] {
            "CC REST API Js",
            "CC Local Js",
            "YUI Css",
            "YUI Js"});
            this.comboBox_Compiler.Location = new System.Drawing.Point(7, 151);
            this.comboBox_Compiler.Name = "comboBox_Compiler";
            this.comboBox_Compiler.Size = new System.Drawing.Size(103, 21);
            this.comboBox_Compiler.TabIndex = 6;
            this.comboBox_Compiler.SelectedIndexChanged += new System.EventHandler(this.comboBox_Compiler_SelectedIndexChanged);
            // 
            // label_CompileOption
            // 
            this.label_CompileOption.AutoSize = true;
            this.label_CompileOption.Location = new System.Drawing.Point(116, 136);
            this.label_CompileOption.Name = "label_CompileOption";
            this.label_CompileOption.Size = new System.Drawing.Size(79, 13);
            this.label_CompileOption.TabIndex = 0;
            this.label_CompileOption.Text = "Compiler option";
            // 
            // comboBox_CompileOption
            // 
            this.comboBox_CompileOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CompileOption.FormattingEnabled = true;
            this.comboBox_CompileOption.Items.AddRange(new object[] {
            "WHITESPACE_ONLY",
            "SIMPLE_OPTIMIZATIONS",
            "ADVANCED_OPTIMIZATIONS"});
            this.comboBox_CompileOption.Location = new System.Drawing.Point(116, 151);
            this.comboBox_CompileOption.Name = "comboBox_CompileOption";
            this.comboBox_CompileOption.Size = new System.Drawing.Size(179, 21);
            this.comboBox_CompileOption.TabIndex = 1;
            // 
            // button_Clear
            // 
            this.button_Clear.Location = new System.Drawing.Point(537, 150);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(75, 23);
            this.button_Clear.TabIndex = 5;
            this.button_Clear.Text = "Clear list";
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // label_OutputPath
            // 
            this.label_OutputPath.AutoSize = true;
            this.label_OutputPath.Location = new System.Drawing.Point(288, 177);
            this.label_OutputPath.Name = "label_OutputPath";
            this.label_OutputPath.Size = new System.Drawing.Size(0, 13);
            this.label_OutputPath.TabIndex = 4;
            // 
            // button_Compile
            // 
            this.button_Compile.Location = new System.Drawing.Point(300, 150);
            this.button_Compile.Name = "button_Compile";
            this.button_Compile.Size = new System.Drawing.Size(75, 23);
            this.button_Compile.TabIndex = 2;
            this.button_Compile.Text = "Compile";
            this.button_Compile.UseVisualStyleBackColor = true;
            this.button_Compile.Click += new System.EventHandler(this.button_Compile_Click);
            // 
            // button_RemoveFile
            // 
            this.button_RemoveFile.Location = new System.Drawing.Point(379, 150);
            this.button_RemoveFile.Name = "button_RemoveFile";
            this.button_RemoveFile.Size = new System.Drawing.Size(75, 23);
            this.button_RemoveFile.TabIndex = 3;
            this.button_RemoveFile.Text = "Remove file";
            this.button_RemoveFile.UseVisualStyleBackColor = true;
            this.button_RemoveFile.Click += new System.EventHandler(this.button_RemoveFile_Click);
            // 
            // button_AddFile
            // 
            this.button_AddFile.Location = new System.Drawing.Point(458, 150);
            this.button_AddFile.Name = "button_AddFile";
            this.button_AddFile.Size = new System.Drawing.Size(75, 23);
            this.button_AddFile.TabIndex = 4;
            this.button_AddFile.Text = "Add file";
            this.button_AddFile.UseVisualStyleBackColor = true;
            this.button_AddFile.Click += new System.EventHandler(this.button_AddFile_Click);
            // 
            // listView_Files
            // 
            this.listView_Files.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_FullPath});
            this.listView_Files.FullRowSelect = true;
            this.listView_Files.GridLines = true;
            this.listView_Files.Location = new System.Drawing.Point(7, 20);
            this.listView_Files.Name = "listView_Files";
            this.listView_Files.Size = new System.Drawing.Size(606, 107);
            this.listView_Files.TabIndex = 0;
            this.listView_Files.UseCompatibleStateImageBehavior = false;
            this.listView_Files.View = System.Windows.Forms.View.Details;
            this.listView_Files.SelectedIndexChanged += new System.EventHandler(this.listView_Files_SelectedIndexChanged);
            // 
            // columnHeader_FullPath
            // 
            this.columnHeader_FullPath.Text = "File";
            this.columnHeader_FullPath.Width = 602;
            // 
            // groupBox_Output
            // 
            this.groupBox_Output.Controls.Add(this.textBox_Output);
            this.groupBox_Output.Location = new System.Drawing.Point(13, 213);
            this.groupBox_Output.Name = "groupBox_Output";
            this.groupBox_Output.Size = new System.Drawing.Size(618, 150);
            this.groupBox_Output.TabIndex = 1;
            this.groupBox_Output.TabStop = false;
            this.groupBox_Output.Text = "Output";
            // 
            // textBox_Output
            // 
            this.textBox_Output.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox_Output.Location = new System.Drawing.Point(3, 23);
            this.textBox_Output.Multiline = true;
            this.textBox_Output.Name = "textBox_Output";
            this.textBox_Output.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Output.Size = new System.Drawing.Size(612, 124);
            this.textBox_Output.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.Title = "Add Javascript file/files";
            // 
            // button_Exit
            // 
            this.button_Exit.Location = new System.Drawing.Point(553, 369);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(75, 23);
            this.button_Exit.TabIndex = 3;
            this.button_Exit.Text = "Exit";
            this.button_Exit.UseVisualStyleBackColor = true;
            this.button_Exit.Click += new System.EventHandler(this.button_Exit_Click);
            // 
            // button_SaveBatch
            // 
            this.button_SaveBatch.Location = new System.Drawing.Point(471, 369);
            this.button_SaveBatch.Name = "button_SaveBatch";
            this.button_SaveBatch.Size = new System.Drawing.Size(75, 23);
            this.button_SaveBatch.TabIndex = 4;
            this.button_SaveBatch.Text = "Save batch";
            this.button_SaveBatch.UseVisualStyleBackColor = true;
            this.button_SaveBatch.Click += new System.EventHandler(this.button_SaveBatch_Click);
            // 
            // button_OpenBatch
            // 
            this.button_OpenBatch.Location = new System.Drawing.Point(390, 369);
            this.button_OpenBatch.Name = "button_OpenBatch";
            this.button_OpenBatch.Size = new System.Drawing.Size(75, 23);
            this.button_OpenBatch.TabIndex = 5;
            this.button_OpenBatch.Text = "Open batch";
            this.button_OpenBatch.UseVisualStyleBackColor = true;
            this.button_OpenBatch.Click += new System.EventHandler(this.button_OpenBatch_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 398);
            this.Controls.Add(this.button_OpenBatch);
            this.Controls.Add(this.button_SaveBatch);
            this.Controls.Add(this.button_Exit);
            this.Controls.Add(this.groupBox_Output);
            this.Controls.Add(this.groupBox_Files);
            this.Name = "MainForm";
            this.Text = "UI Compiler .NET";
            this.groupBox_Files.ResumeLayout(false);
            this.groupBox_Files.PerformLayout();
            this.groupBox_Output.ResumeLayout(false);
            this.groupBox_Output.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Files;
        private System.Windows.Forms.Button button_RemoveFile;
        private System.Windows.Forms.Button button_AddFile;
        private System.Windows.Forms.ListView listView_Files;
        private System.Windows.Forms.Button button_Compile;
        private System.Windows.Forms.GroupBox groupBox_Output;
        private System.Windows.Forms.TextBox textBox_Output;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ColumnHeader columnHeader_FullPath;
        private System.Windows.Forms.Label label_OutputPath;
        private System.Windows.Forms.Button button_Clear;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ComboBox comboBox_CompileOption;
        private System.Windows.Forms.Label label_CompileOption;
        private System.Windows.Forms.Button button_Exit;
        private System.Windows.Forms.Label label_Compiler;
        private System.Windows.Forms.ComboBox comboBox_Compiler;
        private System.Windows.Forms.Button button_SaveBatch;
        private System.Windows.Forms.Button button_OpenBatch;
    }
}
