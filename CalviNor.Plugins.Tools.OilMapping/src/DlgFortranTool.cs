using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;

namespace CalviNor.Plugins.Tools.OilMapping
{
    /// <summary>
    /// Front end of a MOHID command-line tool (ToolConfiguration): the tool's input file
    /// (PathToFileName) is shown as the numerical module's object in a property grid; Run writes the
    /// object back to the file and runs the tool's program (PathToExecutableFile) in the file's folder,
    /// where it reads the file, and shows what the program prints and how it ended.
    /// </summary>
    public partial class DlgFortranTool : GenericForm
    {
        private readonly ToolConfiguration toolConfiguration;

        public DlgFortranTool(ToolConfiguration toolConfiguration)
        {
            InitializeComponent();

            this.toolConfiguration = toolConfiguration;
            CreateScope = false;
            ShowBtnOkCancel = false;
            HeaderText = toolConfiguration.NumericalModule.Name;
            Text = toolConfiguration.NumericalModule.Name;
            if (toolConfiguration.Icon != null)
                pictureBoxTitleLogo.Image = toolConfiguration.Icon;

            propertyGrid1.SelectedObject = toolConfiguration.NumericalModule.GetObjectFromFile(toolConfiguration.PathToFileName, null);
        }

        private async void kryptonButtonRun_Click(object sender, EventArgs e)
        {
            kryptonTextBoxOutput.Clear();
            try
            {
                toolConfiguration.NumericalModule.WriteObjectToFile(propertyGrid1.SelectedObject, toolConfiguration.PathToFileName);
            }
            catch (Exception ex)
            {
                kryptonLabelStatus.Text = "The options could not be written: " + ex.Message;
                return;
            }

            if (!File.Exists(toolConfiguration.PathToExecutableFile))
            {
                kryptonLabelStatus.Text = "The program " + toolConfiguration.PathToExecutableFile + " was not found.";
                return;
            }

            kryptonButtonRun.Enabled = false;
            kryptonLabelStatus.Text = "Running...";
            StartProgressWithoutMax();
            int exitCode;
            try
            {
                exitCode = await Task.Run(() => RunProgram(line => BeginInvoke(new Action(() => kryptonTextBoxOutput.AppendText(line + Environment.NewLine)))));
            }
            catch (Exception ex)
            {
                exitCode = -1;
                kryptonTextBoxOutput.AppendText(ex.Message + Environment.NewLine);
            }
            if (IsDisposed)
                return;
            EndProgress();
            kryptonButtonRun.Enabled = true;
            kryptonLabelStatus.Text = exitCode == 0 ? "Finished." : "The program ended with code " + exitCode + ".";
        }

        /// <summary>Runs the program in the folder of its input file, passing each line it prints to output; returns its exit code.</summary>
        private int RunProgram(Action<string> output)
        {
            using (var process = new Process())
            {
                process.StartInfo.FileName = toolConfiguration.PathToExecutableFile;
                process.StartInfo.WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(toolConfiguration.PathToFileName));
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.OutputDataReceived += (s, e) => { if (e.Data != null) output(e.Data); };
                process.ErrorDataReceived += (s, e) => { if (e.Data != null) output(e.Data); };
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            base.btnCancel_Click(sender, e);
            Close();
        }
    }
}
