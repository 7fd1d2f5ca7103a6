using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Logging;
using MOHID.Studio.Business;
using MOHID.Studio.DAL;
using MOHID.Studio.Domain;
using PT.FrameworkIntegration.DAL;

namespace MOHID.Studio.UI
{
    /// <summary>
    /// The solution open in MOHID Studio (one at a time) and the saved workspaces (a workspace remembers
    /// the solution it had open and, in its file, the map's layers). Changing the solution raises
    /// SolutionChanging before and SolutionChanged after, so the explorer can let go of the old one and
    /// show the new one.
    /// </summary>
    public sealed class WorkSpaceManager
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(WorkSpaceManager));
        private static readonly WorkSpaceManager instance = new WorkSpaceManager();

        private WorkSpaceManager()
        {
        }

        public static WorkSpaceManager Instance
        {
            get { return instance; }
        }

        public event EventHandler SolutionChanging;

        public event EventHandler SolutionChanged;

        /// <summary>The open solution, or null.</summary>
        public Solution CurrentSolution { get; private set; }

        /// <summary>The workspace last opened or saved, or null.</summary>
        public WorkSpace CurrentWorkSpace { get; private set; }

        /// <summary>The map's layers, saved with each workspace (its LayerManagerFile in the configuration folder) and reopened with it.</summary>
        public CalviNor.GIS.LayerManager.LayerManager LayerManager { get; set; }

        private static string layerManagerFile(WorkSpace workSpace)
        {
            return Path.Combine(CalviNor.Utils.ConfigurationBase.ApplicationConfigurationFolder, workSpace.LayerManagerFile);
        }

        /// <summary>
        /// Opens the solution with that name, making it (saved in the database) when there is none yet.
        /// Returns the error text, or an empty string.
        /// </summary>
        public string SetActiveSolution(string solutionName)
        {
            Solution solution;
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(true))
            {
                var dal = new StudioDAL(scope);
                solution = dal.Solution.GetBySolutionName(solutionName);
                if (solution == null)
                {
                    solution = new Solution(solutionName);
                    string error = ObjectValidator.ValidateSolution(solution, dal.Solution.GetAll());
                    if (!string.IsNullOrEmpty(error))
                        return error;
                    scope.Save(solution);
                    logger.Info("New solution " + solutionName);
                }
                // The explorer reads the projects after this scope is gone.
                NHibernate.NHibernateUtil.Initialize(solution.Projects);
            }
            ChangeSolution(solution);
            if (CurrentWorkSpace != null)
                CurrentWorkSpace.Changed = true;
            return string.Empty;
        }

        /// <summary>Closes the open solution (nothing is deleted).</summary>
        public void CloseCurrentSolution()
        {
            ChangeSolution(null);
        }

        /// <summary>Reloads the open solution in the scope's session, so its projects can be read and changed there.</summary>
        public void LoadSolutionIntoScope(ISessionScope scope)
        {
            if (CurrentSolution == null)
                return;
            var solution = new StudioDAL(scope).Solution.GetByID(CurrentSolution.ID);
            if (solution != null)
                CurrentSolution = solution;
        }

        /// <summary>The names of the solutions in the database.</summary>
        public IList<string> GetSolutionNames()
        {
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                return new StudioDAL(scope).Solution.GetAll().Select(s => s.SolutionName).OrderBy(n => n).ToList();
            }
        }

        /// <summary>The names of the saved workspaces.</summary>
        public IList<string> GetWorkSpaceNames()
        {
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                return new StudioDAL(scope).WorkSpace.GetAll().Select(w => w.Name).OrderBy(n => n).ToList();
            }
        }

        /// <summary>
        /// Saves the open solution as the workspace of that name (made when missing). Returns the error
        /// text, or an empty string.
        /// </summary>
        public string SaveWorkSpace(string workSpaceName)
        {
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(true))
            {
                var dal = new StudioDAL(scope);
                var workSpace = dal.WorkSpace.GetByName(workSpaceName);
                if (workSpace == null)
                {
                    workSpace = new WorkSpace(workSpaceName);
                    string error = ObjectValidator.ValidateWorkspace(workSpace, dal.WorkSpace.GetAll());
                    if (!string.IsNullOrEmpty(error))
                        return error;
                }
                workSpace.SolutionName = CurrentSolution == null ? null : CurrentSolution.SolutionName;
                workSpace.LastSavedTime = DateTime.Now;
                scope.SaveOrUpdate(workSpace);
                if (LayerManager != null)
                    LayerManager.Save(layerManagerFile(workSpace));
                workSpace.Changed = false;
                CurrentWorkSpace = workSpace;
            }
            return string.Empty;
        }

        /// <summary>
        /// Opens the workspace of that name: its solution becomes the open one. Returns the error text,
        /// or an empty string.
        /// </summary>
        public string OpenWorkSpace(string workSpaceName)
        {
            WorkSpace workSpace;
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                workSpace = new StudioDAL(scope).WorkSpace.GetByName(workSpaceName);
            }
            if (workSpace == null)
                return "The workspace " + workSpaceName + " does not exist";
            CurrentWorkSpace = workSpace;
            if (string.IsNullOrEmpty(workSpace.SolutionName))
                CloseCurrentSolution();
            else
                SetActiveSolution(workSpace.SolutionName);
            if (LayerManager != null && File.Exists(layerManagerFile(workSpace)))
                LayerManager.LoadLayerManagerFromXML(layerManagerFile(workSpace));
            workSpace.Changed = false;
            return string.Empty;
        }

        private void ChangeSolution(Solution solution)
        {
            var changing = SolutionChanging;
            if (changing != null)
                changing(this, EventArgs.Empty);
            CurrentSolution = solution;
            var changed = SolutionChanged;
            if (changed != null)
                changed(this, EventArgs.Empty);
        }
    }
}
