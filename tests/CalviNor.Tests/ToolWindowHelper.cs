using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MOHID.Studio.Domain;
using CalviNor.Studio.API;

namespace CalviNor.Tests
{
    // Drives the plugin tools' windows as a user does: their controls by name, message boxes read and
    // closed, the message loop pumped while a tool works in the background.
    internal static class ToolWindowHelper
    {
        /// <summary>The control (or other field) of a window by its designer name.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new ArgumentException("No field " + name + " in " + owner.GetType().Name);
        }

        /// <summary>Runs the action; every message box it opens is closed and its text kept, in order.</summary>
        public static IList<string> ClosingMessageBoxes(Action action)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    var text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    texts.Add(text != null ? (string)text.GetValue(box) : box.Text);
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>Answers the file dialog when it next shows, as a user typing the path and pressing Open (Mono's dialog).</summary>
        public static void AnswerFileDialog(FileDialog dialog, string path)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = (Form)typeof(FileDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                if (form == null || !form.Visible)
                    return;
                timer.Stop();
                timer.Dispose();
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
            };
            timer.Start();
        }

        /// <summary>Pumps the message loop until the condition holds (false after the time-out).</summary>
        public static bool PumpUntil(Func<bool> condition, int seconds = 60)
        {
            for (var start = DateTime.Now; DateTime.Now - start < TimeSpan.FromSeconds(seconds);)
            {
                Application.DoEvents();
                if (condition())
                    return true;
                System.Threading.Thread.Sleep(10);
            }
            return condition();
        }
    }

    /// <summary>The solution explorer as the tools see it: a selected project and simulation, and the calls they make.</summary>
    internal class ExplorerFake : IExplorerWindowAPI
    {
        public event EventHandler<EventArgs> CurrentNodeChanged;
        public Simulation CurrentSimulation { get; set; }
        public Project CurrentProject { get; set; }
        public readonly List<string> Calls = new List<string>();
        public Simulation Executed;

        public void Select(Project project, Simulation simulation)
        {
            CurrentProject = project;
            CurrentSimulation = simulation;
            if (CurrentNodeChanged != null)
                CurrentNodeChanged(this, EventArgs.Empty);
        }

        public void SelectNodeByProject(Project project)
        {
            Calls.Add("SelectNodeByProject " + project.Name);
        }

        public void AddSimulationToExplorer(Simulation simulation)
        {
            Calls.Add("AddSimulationToExplorer " + simulation.Name);
        }

        public void ExecuteSimulation(Simulation simulation, bool showModelFeedBack)
        {
            Calls.Add("ExecuteSimulation " + simulation.Name + " " + showModelFeedBack);
            Executed = simulation;
        }
    }
}
