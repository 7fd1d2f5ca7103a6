using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace MOHID.Studio.Business
{
    /// <summary>
    /// Validates the archive and target folder, then unpacks the archive on BackgroundWorker; call
    /// ImportSolutionValidatePath first and act on its result before calling Execute.
    /// </summary>
    public class SolutionImporter
    {
        #region Properties

        /// <summary>
        /// The full filename and path of the solution Zip file
        /// </summary>
        private string fullFileName;
        
        /// <summary>
        /// The full directory of the project
        /// </summary>
        private string projectFolder;

        /// <summary>
        /// The value of the solution .Studio file inside the solution folder
        /// </summary>
        private string solutionName;

        //Get the solution file name
        public string FullFileName
        {
            get
            {
                return fullFileName;
            }
        }

        //Get the solution path
        public string ProjectFolder
        {
            get
            {
                return projectFolder;
            }
        }

        //Get the solution file name
        public string SolutionName
        {
            get
            {
                return solutionName;
            }
        }

        /// <summary>
        /// Background Worker property accessible by the calling view to subscribe events like the WorkFinished Event
        /// </summary>
        public BackgroundWorker BackgroundWorker;

        /// <summary>
        /// This message tells the called view if the solution was added correctly
        /// Mainly it is populated with the path of the added solution
        /// </summary>
        public string WorkCompleteMessage;

        /// <summary>
        /// The wizard will validate if the project is from the always new mohidgui so the user can
        /// Import them correctly
        /// </summary>
        private bool projectMohidGui = false;

        #endregion
       
        #region Constructors

        /// <summary>
        /// Create a SolutionImporter by supporting a Solution Zip file name and the
        /// project path that the solution will be imported
        /// </summary>
        /// <param name="fileNameWithPath">Solution Zip file and path</param>
        /// <param name="projectFolderPath">Project folder where the solution is going to be unzipped</param>
        public SolutionImporter(string fileNameWithPath, string projectFolderPath)
        {
            // Paths are stored as given and checked only by ImportSolutionValidatePath, not here.
            fullFileName = fileNameWithPath;
            projectFolder = projectFolderPath;
            // Created here so the caller can subscribe RunWorkerCompleted before Execute starts
            // the work.
            BackgroundWorker = new BackgroundWorker();
        }
        
        /// <summary>
        /// Passing true unpacks the archive as a project from the older editor instead of as a
        /// solution.
        /// </summary>
        public SolutionImporter(string fileNameWithPath, string projectFolderPath, bool mohidGuiProject)
            : this(fileNameWithPath, projectFolderPath) 
        {
            this.projectMohidGui = mohidGuiProject;
        }
        #endregion

        #region Services
        /// <summary>
	    /// Validate if the file inserted by the user exists and if the destination folder is empty... return a message.. if empty then its ok to proceed
	    /// Returns a string with the error message or an empty string if all is ok!
	    /// </summary>
        public string ImportSolutionValidatePath()
        {

            //The source file to zip does not exists... tell the user!
            if (fullFileName == "" || !File.Exists(fullFileName))
            {
                // A null file name fails File.Exists, so null and empty both give this message.
                return "The selected file was not found";
            }
            else
            {
                //Check if the destination folder exists,and if it does, check if it is empty
                if (Directory.Exists(projectFolder))
                {
                    // Any single file or subfolder makes the folder count as not empty, so an
                    // import never mixes with existing content.
                    if (Directory.GetFiles(projectFolder).Count() + Directory.GetDirectories(projectFolder).Count() > 0)
                        return "Target Directory is not empty!\n\rYou must choose an empty directory as target directory!";
                }
                else
                {
                    //As the directory does not exist, lets create the directory
                    try
                    {
                        // A missing target folder is created here, so a successful check can leave
                        // a new empty folder on disk.
                        Directory.CreateDirectory(projectFolder);
                    }
                    catch (Exception)
                    {
                        // Any failure to create the folder is reported as a missing folder; the
                        // exception itself is dropped.
                        return "The target Directory does not exists!\n\rPlease create first the target directory!";
                    }

                }



                //All good
                return string.Empty;

            }


        }

        /// <summary>
        /// Method that reads the Main solution .studio file and all the other *.studio existing in the solution directory
        /// </summary>        
        public void Execute()
        {
            //Subscribe the work complete to change the view
            BackgroundWorker.DoWork += new DoWorkEventHandler(bw_DoWork);
            // Each call adds another DoWork handler, and RunWorkerAsync throws while the worker is
            // busy, so call this once per instance.
            BackgroundWorker.RunWorkerAsync();
        }


        /// <summary>
        /// Runs on a worker thread; WorkCompleteMessage and SolutionName are only set once this
        /// returns, so read them after the worker completes.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            //unzip all the solution files
            if (!projectMohidGui)
                WorkCompleteMessage = SolutionHandler.ImportSolution(this.fullFileName, this.projectFolder, out solutionName);
            else
                WorkCompleteMessage = SolutionHandler.ImportMohidGuiProject(this.fullFileName, this.projectFolder, out solutionName);
        }


        #endregion
    }
}
