/*
 * Moves a project between the database and two files sharing one base name: a serialized project
 * file and a zip of its root directory. ProjectZip writes the zip; ImportProject deserializes the
 * project, saves it and extracts the zip into a new root.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using MOHID.Studio.DAL;
using MOHID.Studio.Domain;
using PT.FrameworkIntegration.DAL;

namespace MOHID.Studio.Business
{
    public static class ProjectHandler
    {
        public static void ExportProject(string projPath, Project proj, ISessionScope scope)
        {
        }

        /// <summary>
        /// Reloads the project by ID in the scope, initializes its lazy properties, then recurses
        /// through its simulations and child projects so the whole tree is loaded.
        /// </summary>
        private static void loadLazyProjects(ISessionScope scope, Project prj)
        {
            var stdDal = new StudioDAL(scope);
            var proj = stdDal.Project.GetByID(prj.ID);

            scope.InitializeLazyProperties(proj);
            foreach (var s in proj.Simulations)
            {
                loadLazySimulations(scope, s);
            }

            foreach (var p in proj.ChildProjects)
            {
                loadLazyProjects(scope, p);
            }
        }

        private static void loadLazySimulations(ISessionScope scope, Simulation simul)
        {
            var stdDal = new StudioDAL(scope);
            var sim = stdDal.Simulation.GetByID(simul.ID);

            scope.InitializeLazyProperties(sim);
            foreach (var s in sim.ChildSimulations)
            {
                loadLazySimulations(scope, s);
            }
        }

        public static Project ImportProject(string projPathToBinFile, string rootDirectory, ISessionScope scope)
        {
            //deserealize project and save on database
            var proj = Project.Deserialize(projPathToBinFile);
            proj.RootDirectory = rootDirectory;
            scope.Save(proj);
            // The commit comes before extraction, so a failing unzip leaves the project saved in
            // the database.
            scope.CommitWithoutClose();

            var fastZip = new FastZip();
            // Example: C:\data\bay.bin reads its files from C:\data\bay.zip.
            var zipPath = Path.Combine(Path.GetDirectoryName(projPathToBinFile), Path.GetFileNameWithoutExtension(projPathToBinFile)) + ".zip";
            fastZip.ExtractZip(zipPath, rootDirectory, "");

            return proj;
        }

        public static void ProjectZip(string projPath, Project proj)
        {
            string dirName = Path.GetDirectoryName(projPath);
            string fileName = Path.GetFileNameWithoutExtension(projPath);

            var path = Path.Combine(dirName, fileName);

            var events = new FastZipEvents();
            var z = new FastZip(events);
            z.CreateEmptyDirectories = true;
            z.RestoreAttributesOnExtract = true;
            // RootDirectory is packed recursively, empty folders included, to the path with .zip
            // as extension, the name ImportProject looks for.
            z.CreateZip(path + ".zip", proj.RootDirectory, true, "");
        }
    }
}
