using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CalviNor.Models.Base;
using CalviNor.Studio.API;
using CalviNor.Utils;
using Common.Logging;
using ICSharpCode.SharpZipLib.Zip;
using MOHID.Studio.DAL;
using MOHID.Studio.Domain;
using PT.FrameworkIntegration.DAL;

namespace MOHID.Studio.Business
{
    /// <summary>
    /// The numerical models MOHID Studio knows (the INumericalModel plugins found by LoadInstalledModels)
    /// and the work on solutions, projects and simulations that the explorer and the tools share: creating
    /// a simulation (with the data files of its modules), preparing a project folder for a run, importing a
    /// zipped solution. Running a model engine (an outside program) is left to whoever asks for it.
    /// </summary>
    public static class SolutionHandler
    {
        /// <summary>The file a model engine reads to find the data, results and final files of a run.</summary>
        public const string NomfichFileName = "Nomfich.dat";

        /// <summary>The XML project files (Project.Serialize) a zipped solution carries.</summary>
        public const string ProjectFileExtension = ".studio";

        private static readonly ILog logger = LogManager.GetLogger(typeof(SolutionHandler));
        private static List<INumericalModel> installedModels;

        /// <summary>The explorer window of the running program (set by the explorer itself).</summary>
        public static IExplorerWindowAPI ExplorerAPI { get; set; }

        /// <summary>The installed numerical models (LoadInstalledModels over the program folder on first use).</summary>
        public static IEnumerable<INumericalModel> InstalledModels
        {
            get
            {
                if (installedModels == null)
                    LoadInstalledModels(new[] { AppDomain.CurrentDomain.BaseDirectory }, null);
                return installedModels;
            }
        }

        /// <summary>How many of the installed models are MOHID models.</summary>
        public static int InstalledMohidModelsCount
        {
            get { return InstalledModels.Count(m => m.Name != null && m.Name.StartsWith("MOHID", StringComparison.OrdinalIgnoreCase)); }
        }

        /// <summary>
        /// Finds the numerical-model plugins: every public INumericalModel class with a parameterless
        /// constructor in the .dll files of the folders. Each one loads its configuration from
        /// "&lt;configuration folder&gt;/&lt;model name&gt;.cfg" when that file exists. A plugin that does not load is
        /// skipped with a log line. report (may be null) gets the "Loading ..." message of each model.
        /// </summary>
        public static void LoadInstalledModels(IEnumerable<string> folders, Action<string> report)
        {
            var models = new List<INumericalModel>();
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var folder in folders.Where(Directory.Exists))
            {
                foreach (var file in Directory.GetFiles(folder, "*.dll"))
                {
                    if (!seen.Add(Path.GetFileName(file)))
                        continue;
                    foreach (var type in ModelTypes(file))
                    {
                        try
                        {
                            var model = (INumericalModel)Activator.CreateInstance(type);
                            if (report != null)
                                report(string.Format(MohidStudioResource.SolutionHandler_LoadInstalledModels_Loading__0__Numerical_Model_Plugin, model.Name));
                            string configuration = Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, model.Name + ".cfg");
                            if (File.Exists(configuration))
                                model.LoadConfiguration(configuration);
                            models.Add(model);
                        }
                        catch (Exception ex)
                        {
                            logger.Warn("Skipping numerical model " + type.FullName, ex);
                        }
                    }
                }
            }
            installedModels = models;
            logger.Info("Installed numerical models: " + models.Count);
        }

        private static IEnumerable<Type> ModelTypes(string file)
        {
            try
            {
                AssemblyName.GetAssemblyName(file);
                var assembly = Assembly.LoadFrom(file);
                // Only the contract's own assembly and assemblies that know it can hold a model.
                if (assembly != typeof(INumericalModel).Assembly && !assembly.GetReferencedAssemblies().Any(a => a.Name == typeof(INumericalModel).Assembly.GetName().Name))
                    return new Type[0];
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                return types.Where(t => typeof(INumericalModel).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null).ToArray();
            }
            catch (Exception)
            {
                return new Type[0];
            }
        }

        /// <summary>The installed model with that name, or null.</summary>
        public static INumericalModel GetModelByName(string modelName)
        {
            return InstalledModels.FirstOrDefault(m => string.Equals(m.Name, modelName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The module of the model with that name, or null (also for a null model).</summary>
        public static INumericalModule GetModuleByName(INumericalModel model, string moduleName)
        {
            if (model == null || model.Modules == null)
                return null;
            return model.Modules.FirstOrDefault(m => string.Equals(m.Name, moduleName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A new simulation of the project (its SimulationID is the project's next one), saved in the
        /// scope. With a template, the new simulation gets the template's modules and a copy of each of
        /// their data files; otherwise it starts without modules.
        /// </summary>
        public static Simulation CreateSimulation_v2(ISessionScope scope, Project project, Simulation template)
        {
            var simulation = new Simulation(project.NextSimID);
            project.AddSimulation(simulation);
            if (template != null)
            {
                simulation.Description = template.Description;
                simulation.UseSpecificDtm = template.UseSpecificDtm;
                simulation.SpecificDtmFile = template.SpecificDtmFile;
                Directory.CreateDirectory(project.DataDirectory);
                foreach (var templateModule in template.Modules)
                {
                    var module = new ModuleInSimulation { ModuleName = templateModule.ModuleName, Simulation = simulation };
                    simulation.Modules.Add(module);
                    if (File.Exists(templateModule.DataFileName))
                        File.Copy(templateModule.DataFileName, module.DataFileName, true);
                }
            }
            scope.Save(simulation);
            scope.SaveOrUpdate(project);
            return simulation;
        }

        /// <summary>A new simulation of the template's project, copied from the template (see CreateSimulation_v2).</summary>
        public static Simulation CopyBaseSimulation(ISessionScope scope, Simulation template)
        {
            return CreateSimulation_v2(scope, template.Project, template);
        }

        /// <summary>
        /// Adds a module to a simulation (once: an existing one is returned) and writes the module's
        /// default data file when the simulation has none yet.
        /// </summary>
        public static ModuleInSimulation InsertModuleIntoSimulation(Simulation simulation, INumericalModule module)
        {
            var existing = simulation.Modules.FirstOrDefault(m => m.ModuleName == module.Name);
            if (existing != null)
                return existing;
            var moduleInSimulation = new ModuleInSimulation { ModuleName = module.Name, Simulation = simulation };
            simulation.Modules.Add(moduleInSimulation);
            Directory.CreateDirectory(simulation.Project.DataDirectory);
            if (!File.Exists(moduleInSimulation.DataFileName))
                module.CreateDefaultFile(module.Name, moduleInSimulation.DataFileName);
            return moduleInSimulation;
        }

        /// <summary>
        /// Makes the project's exe folder ready for a run of the simulation: the folders exist and
        /// Nomfich.dat names the bathymetry and the data file of each module (and, for modules that have them, the results
        /// and final files), as does the simulation's data file Nomfich_&lt;simulation&gt;.dat. With continuous, the final
        /// files of the previous simulation are the initial ones of this run. Unless keepResults, the results of an
        /// earlier run of this simulation are deleted first.
        /// </summary>
        public static void PrepareProjectExecution(ISessionScope scope, Simulation simulation, bool continuous, bool keepResults)
        {
            var project = simulation.Project;
            Directory.CreateDirectory(project.DataDirectory);
            Directory.CreateDirectory(project.ExeDirectory);
            string resDirectory = project.ResDirectory;
            if (!keepResults)
            {
                foreach (var module in simulation.Modules)
                {
                    if (File.Exists(module.HDFFileName))
                        File.Delete(module.HDFFileName);
                }
            }

            var model = GetModelByName(project.NumericalModelName);
            var nomfich = new List<string>();
            nomfich.Add("ROOT_SRT : " + resDirectory + Path.DirectorySeparatorChar);
            // The bathymetry: the simulation's own DTM when it has one, else the project's.
            string dtmFile = string.IsNullOrEmpty(simulation.SpecificDtmFile) ? project.DTMFile : simulation.SpecificDtmFile;
            if (!string.IsNullOrEmpty(dtmFile))
                nomfich.Add("IN_BATIM : " + dtmFile);
            foreach (var module in simulation.Modules)
            {
                var keywords = Keywords(module, model);
                string dataKeyword = keywords != null && !string.IsNullOrEmpty(keywords.DataKeyWord) ? keywords.DataKeyWord : "IN_" + module.ModuleName.ToUpperInvariant();
                nomfich.Add(dataKeyword + " : " + module.DataFileName);
                if (keywords == null)
                    continue;
                if (!string.IsNullOrEmpty(keywords.HdfKeyWord))
                    nomfich.Add(keywords.HdfKeyWord + " : " + module.HDFFileName);
                if (!string.IsNullOrEmpty(keywords.FinalKeyWord))
                    nomfich.Add(keywords.FinalKeyWord + " : " + module.FinalFileName);
                if (continuous && simulation.PreviousSimulation != null && !string.IsNullOrEmpty(keywords.InitialKeyWord))
                {
                    var previous = simulation.PreviousSimulation.Modules.FirstOrDefault(m => m.ModuleName == module.ModuleName);
                    if (previous != null)
                        nomfich.Add(keywords.InitialKeyWord + " : " + previous.FinalFileName);
                }
            }
            File.WriteAllLines(Path.Combine(project.ExeDirectory, NomfichFileName), nomfich);
            // The simulation's own copy among its data files, from which the near shore simulator runs each window.
            File.WriteAllLines(Path.Combine(project.DataDirectory, Path.GetFileNameWithoutExtension(NomfichFileName) + "_" + simulation.SimulationID + ".dat"), nomfich);
        }

        /// <summary>
        /// The Nomfich.dat keywords of a module of a simulation: those of its Module row, else those its model's
        /// module carries (DataKeyword, HDFKeyword, InitialKeyWord, FinalKeyWord), else none.
        /// </summary>
        private static MOHID.Studio.Domain.Module Keywords(ModuleInSimulation module, INumericalModel model)
        {
#pragma warning disable 618
            if (module.Module != null)
                return module.Module;
#pragma warning restore 618
            var numericalModule = GetModuleByName(model, module.ModuleName);
            if (numericalModule == null)
                return null;
            Func<string, string> keyword = name =>
            {
                var property = numericalModule.GetType().GetProperty(name);
                return property == null ? null : property.GetValue(numericalModule, null) as string;
            };
            return new MOHID.Studio.Domain.Module { ModuleName = module.ModuleName, DataKeyWord = keyword("DataKeyword"), HdfKeyWord = keyword("HDFKeyword"),
                InitialKeyWord = keyword("InitialKeyWord"), FinalKeyWord = keyword("FinalKeyWord") };
        }

        /// <summary>
        /// Unzips a solution into folder and records it: each project file (*.studio, Project.Serialize)
        /// becomes a project rooted in the folder holding it, and all of them one solution named after the
        /// zip file (made unique). Returns an empty string, or the error text.
        /// </summary>
        public static string ImportSolution(string zipFile, string folder, out string solutionName)
        {
            solutionName = UniqueNameGenerator.GenerateUniqueName(Path.GetFileNameWithoutExtension(zipFile), ExistingSolutionNames());
            try
            {
                new FastZip { CreateEmptyDirectories = true }.ExtractZip(zipFile, folder, null);
                var projectFiles = Directory.GetFiles(folder, "*" + ProjectFileExtension, SearchOption.AllDirectories);
                if (projectFiles.Length == 0)
                    return "The file " + Path.GetFileName(zipFile) + " holds no MOHID Studio project.";
                using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(true))
                {
                    var dal = new StudioDAL(scope);
                    var solution = new Solution(solutionName);
                    foreach (var projectFile in projectFiles)
                    {
                        var project = Project.Deserialize(projectFile);
                        project.RootDirectory = Path.GetDirectoryName(projectFile);
                        // The model's row is found by its name (SWAN and Near Shore share the type Other).
                        var model = project.Model == null ? null : dal.NumericalModel.GetAll().FirstOrDefault(m => string.Equals(m.ModelName, project.Model.ModelName, StringComparison.OrdinalIgnoreCase));
                        if (model == null)
                        {
                            model = project.Model ?? new NumericalModel(NumericalModel.ModelTypes.Other);
                            model.ID = 0;
                            scope.Save(model);
                        }
                        project.Model = model;
                        var numericalModel = GetModelByName(model.ModelName);
                        foreach (var simulation in project.Simulations)
                        {
                            simulation.Project = project;
                            simulation.ID = 0;
                            // The project file holds no modules: the simulation has each module of its model whose
                            // data file ("<module>_<simulation>.dat") is in the project's data folder.
                            if (numericalModel != null)
                                foreach (var module in numericalModel.Modules.Where(m => File.Exists(Path.Combine(project.DataDirectory, m.Name + "_" + simulation.SimulationID + ".dat"))))
                                    simulation.Modules.Add(new ModuleInSimulation { ModuleName = module.Name, Simulation = simulation });
                        }
                        project.ID = 0;
                        solution.Projects.Add(project);
                    }
                    // A project file carries its father project and a simulation its previous one as copies: they are
                    // the imported project of that name and the simulation of that number.
                    foreach (var project in solution.Projects)
                    {
                        var father = project.FatherProject == null ? null : solution.Projects.FirstOrDefault(p => !ReferenceEquals(p, project) && p.Name == project.FatherProject.Name);
                        project.FatherProject = father;
                        if (father != null)
                            father.ChildProjects.Add(project);
                        foreach (var simulation in project.Simulations.Where(s => s.PreviousSimulation != null))
                            simulation.PreviousSimulation = project.Simulations.FirstOrDefault(s => s.SimulationID == simulation.PreviousSimulation.SimulationID);
                    }
                    scope.Save(solution);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                logger.Error("Error importing solution " + zipFile, ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// A project of the older MOHID GUI holds no MOHID Studio project file: after unzipping, the
        /// import finds none and says so (ImportSolution).
        /// </summary>
        public static string ImportMohidGuiProject(string zipFile, string folder, out string solutionName)
        {
            return ImportSolution(zipFile, folder, out solutionName);
        }

        private static IList<string> ExistingSolutionNames()
        {
            try
            {
                using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope())
                {
                    return new StudioDAL(scope).Solution.GetAll().Select(s => s.SolutionName).ToList();
                }
            }
            catch (Exception ex)
            {
                logger.Warn("Could not read the solution names", ex);
                return new List<string>();
            }
        }
    }
}
