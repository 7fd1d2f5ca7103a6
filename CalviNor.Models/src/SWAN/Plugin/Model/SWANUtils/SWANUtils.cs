/*
 * Moves data between SWAN wave-model command files and the grid, HDF5 and time-series formats of
 * the CalviNor domain types. The two HDF5 paths each write an action file into a cleared temp
 * folder and fill it through EnterData. They then run an external ConvertToHdf5 executable in that
 * folder and judge success from its standard output. Bathymetry is converted both ways between
 * GridData files and SWAN free-format bottom files, and the matching COORD, CGRID, INPGRID and
 * READ command lines are written into the SWAN file. The Get and Set methods read or rewrite
 * single SWAN command lines in place, and ExecutePostProcessing chains verification, run time,
 * output discovery, a grid build and the HDF and time-series conversions. Every public method
 * returns an error message string that is empty on success, and most wrap their work in a try
 * block that turns exceptions into that message.
 */
using CalviNor.Utils;
using Common.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text;
using CalviNor.Shared.Domain;
using System.Diagnostics;
using CalviNor.Shared.Business;

namespace SWAN.Plugin.Model.SWANUtils
{
    /// <summary>
    /// Holds no fields and every member is static, so calls share nothing but files. The two HDF5
    /// paths each reuse one fixed folder under the application temp folder and clear it at the
    /// start of every call.
    /// </summary>
    public class SWANUtils
    {
        /// <summary>
        /// Converts the HDF file named in config into SWAN input text files by running the external
        /// converter. The action file starts as a copy of the ConvertFromHDF5_Action resource. In
        /// every begin_file/end_file block its keywords are overwritten from config and its
        /// property block is rebuilt from config.PropertyList. Only .txt and .ini files produced in
        /// the work folder are copied to config.OutputFolder. Returns an empty string on success,
        /// otherwise the caught message.
        /// </summary>
        public static string ConvertMOHIDResultsToSWAN(MOHIDToSWANConfig config)
        {
            ILog log = LogManager.GetLogger(typeof(SWANUtils));
            log.Info("Creating ConvertToHdf5Action");
            // Stays empty unless the catch below fills it, and the empty string is what the caller
            // reads as success.
            string errorMessage = "";
            try
            {

                //2. Create ConvertToHDF5 action
                string convertFromHDF5ActionfolderPath = Path.Combine(ConfigurationBase.ApplicationTempFolder, "ConvertFromHDF5");

                // An existing folder is emptied rather than reused as is, so files left by an
                // earlier run cannot be picked up by the .txt/.ini copy at the end of this method.
                if (Directory.Exists(convertFromHDF5ActionfolderPath))
                {
                    FileHandler.ClearDirectory(convertFromHDF5ActionfolderPath);
                }
                else
                {

                    // Permissions are set only on a folder created here; a folder that already
                    // exists keeps whatever permissions it had.
                    Directory.CreateDirectory(convertFromHDF5ActionfolderPath);
                    FileHandler.SetPermissionsInFolder(convertFromHDF5ActionfolderPath);
                    
                }

                // The whole action text comes from the embedded resource; the StringBuilder only
                // carries it to the write below.
                var sb = new StringBuilder(Resource1.ConvertFromHDF5_Action);

                // The template is written before the HDF file is checked, so even a missing input
                // leaves a fresh, unedited action file in the folder.
                File.WriteAllText(Path.Combine(convertFromHDF5ActionfolderPath, "ConvertToHDF5Action.dat"), sb.ToString());

                // This throw is caught below, and the returned message then reads "Error during
                // conversion of file.HDF file to convert not found : " followed by the path.
                if (!File.Exists(config.HDFFile)) throw new Exception("HDF file to convert not found : " + config.HDFFile);

                // Each ExtractBlock call moves to the next begin_file/end_file block, so every
                // file block in the template receives the same settings from config. Save is
                // called once, after all blocks have been edited.
                using(EnterData ed = new EnterData(Path.Combine(convertFromHDF5ActionfolderPath, "ConvertToHDF5Action.dat"), FileAccess.ReadWrite, true))
                {
                    while (ed.ExtractBlock("<begin_file>", "<end_file>"))
                    {
                        ed.SetData("INPUTFILENAME",config.HDFFile); //used to change key value pair between blocks
                        ed.SetData("INPUT_GRID_FILENAME", config.Bathymetry);
                        ed.SetData("START", config.StartDate);
                        ed.SetData("END", config.EndDate);
                        ed.SetData("OUTPUT_TIME", config.OutputTime);
                        ed.SetData("SHORTEN_FILENAME", config.ShortenFilenames);
                        ed.SetData("OUTPUT_LIST", config.OutputList);
                        ed.SetData("OUTPUT_LIST_FOLDERNAME", config.OutputListFolder);

                        // The four vectorial keywords are written only when joining is on; when it
                        // is off, whatever the template holds for them is left untouched.
                        if (config.JoinVectorialProp)
                        {
                            ed.SetData("JOIN_VECTORIAL_PROP", config.JoinVectorialProp);
                            ed.SetData("VECTORIAL_PROP_NAME", config.VectorialPropName);
                            ed.SetData("VECTORIAL_PROP_U_NAME", config.VectorialPropNameU);
                            ed.SetData("VECTORIAL_PROP_V_NAME", config.VectorialPropNameV);
                        }

                        // Any property block already inside the current file block is deleted
                        // first, so the list written next replaces it instead of sitting beside
                        // it.
                        if (ed.ExtractBlock("<<beginproperty>>", "<<endproperty>>"))
                        {
                            ed.DeleteBlock("<<beginproperty>>", "<<endproperty>>");
                        }
                        ed.WriteLineInBlock("<<beginproperty>>");

                        // Each entry becomes one line in list order, and an empty PropertyList
                        // still writes the begin and end markers with nothing between them.
                        foreach (var item in config.PropertyList)
                        {
                            ed.WriteLineInBlock(item);
                        }

                        ed.WriteLineInBlock("<<endproperty>>");

                    }

                    ed.Save();                                     
                }

                log.Info("Running ConvertToHdf5");
                // The converter path is fixed under the application's base directory; if the file
                // is not there, Process.Start throws and the catch below reports it.
                string convertToHDF5ExeFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MohidExe", "x86", "ConvertToHdf5_release_double_x86.exe");

                // Redirecting both streams requires UseShellExecute to be false. No arguments are
                // passed, so setting the working directory to the action folder, where
                // ConvertToHDF5Action.dat was just written, is how the converter is pointed at its
                // action file.
                Process convertToHDF5Proc = new Process
                {

                    StartInfo = {
                        FileName = convertToHDF5ExeFile,
                        RedirectStandardError = true,
                        RedirectStandardOutput = true,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        WorkingDirectory = convertFromHDF5ActionfolderPath
                    }
                };

                log.Info(String.Format("Running {0} in {1}", convertToHDF5ExeFile, convertFromHDF5ActionfolderPath));

                convertToHDF5Proc.Start();
                convertToHDF5Proc.BeginErrorReadLine();
                // Standard error is read asynchronously while standard output is read to the end
                // here, so neither redirected pipe can fill and block the child process.
                var errorOutput = convertToHDF5Proc.StandardOutput.ReadToEnd();
                convertToHDF5Proc.WaitForExit();

                // The captured output is saved next to the action file under both base names, so
                // converting results.hdf5 gives ConvertToHdf5_release_double_x86_results.log. Its
                // .log extension keeps it out of the .txt/.ini copy below.
                File.WriteAllText(Path.Combine(convertFromHDF5ActionfolderPath, Path.GetFileNameWithoutExtension(convertToHDF5ExeFile) + "_" + Path.GetFileNameWithoutExtension(config.HDFFile) + ".log"), errorOutput);
                // Success is judged only by the word "successfully" in standard output, not by the
                // exit code; any run whose output lacks that word is treated as failed.
                if (!errorOutput.Contains("successfully"))
                {
                    log.Error("Error during conversion of file " + config.HDFFile);
                    // The throw is caught a few lines down, so the final message repeats the text:
                    // "Error during conversion of file.Error during conversion of file " and the
                    // path.
                    throw new Exception("Error during conversion of file " +  config.HDFFile);
                }
                log.Info("Successfull Runned ConvertToHdf5");

                // copy to final folders
                // 1. Output folder

                if (!Directory.Exists(config.OutputFolder))
                {
                    // The output folder is created only when missing, and permissions are set only
                    // on a new one, as with the work folder.
                    Directory.CreateDirectory(config.OutputFolder);
                    FileHandler.SetPermissionsInFolder(config.OutputFolder);
                }

                // All subfolders of the work folder are searched. EndsWith is case-sensitive, so
                // .TXT or .INI files are not copied. Files are copied flat by name with overwrite,
                // so two subfolders holding the same name leave only the one copied last.
                foreach (var file in Directory.GetFiles(convertFromHDF5ActionfolderPath, "*.*",
                                                                                SearchOption.AllDirectories).Where(s => s.EndsWith(".txt") || s.EndsWith(".ini")).ToArray())
                {
                    File.Copy(file, Path.Combine(config.OutputFolder, Path.GetFileName(file)), true);
                }

                log.Info("Successfull copied files");


            }
            catch (Exception ex)
            {
                log.Error("Error during conversion of file.", ex);
                // Prefix and exception text are joined with no space between them. Output files
                // copied before a failure stay in OutputFolder.
                errorMessage = "Error during conversion of file." + ex.Message;
                
            }
            return errorMessage;

        }

        /// <summary>
        /// Writes the grid in gdFile as a SWAN bottom file whose header holds the COORD, CGRID,
        /// INPGRID and READ commands for that grid. For a non-regular grid it also writes a
        /// companion _Grid.grd file of cell centres. When swanFile is given, the same command lines
        /// are pushed into it through UpdateSWANFileWithBathymety. topLeft sets the row order of
        /// every written value block. Returns an empty string, or the bare exception text on
        /// failure.
        /// </summary>
        public static string ConvertMOHIDBathymToSWAN(String gdFile, bool topLeft, string outputFile, string swanFile)
        {
            string errorMsg = "";
            try
            {
                GridData gd = new GridData(gdFile);

                // only work on regular structured grids. 
                var length = gd.Grid.ConnectionX[0, gd.Grid.JUB - 1] - gd.Grid.ConnectionX[0, 0];
                var height = gd.Grid.ConnectionY[gd.Grid.IUB - 1, 0] - gd.Grid.ConnectionY[0, 0];
                // Spacing assumes even steps: total span over the number of cells. For example,
                // corner X values from 0 to 900 with JUB 10 give length 900 and dx 900 / 9 = 100.
                var dx = length / (gd.Grid.JUB - 1);
                var dy = height / (gd.Grid.IUB - 1);
                // GeographicCoordinates alone picks between the spherical and Cartesian COORD
                // lines below.
                var metric = gd.Grid.GeographicCoordinates;

                //1. Write SWAN Bathymetry file
                StringBuilder sb = new StringBuilder("Bottom Generated by MOHID Studio. Coordinates, computational grid and bottom grid definition for SWAN input file:");

                string coordType;
                if (metric)
                {
                    coordType = "COORD SPHE";
                }
                else
                {
                    coordType = "COORD CART";
                }

                // A literal "\n" is used here, while AppendLine uses Environment.NewLine, so line
                // endings in the header are mixed.
                sb.AppendLine("\n" + coordType);


                // The SWAN file names the grid and bottom files where they are written (in a SWAN
                // project, its General Data folder).
                var coordinateFilePath = Path.Combine(Path.GetDirectoryName(outputFile), (Path.GetFileNameWithoutExtension(outputFile) + "_Grid" + ".grd"));
                // The READ lines carry these paths exactly as built here, so a relative outputFile
                // also gives relative paths inside the SWAN commands.
                var coordinateFile = coordinateFilePath;
                var bathymetryFile = outputFile;

                // SWAN idla value: 1 is used when rows are written top row first, and 3 when they
                // are written bottom row first; the loops below follow the same order.
                int topleft = topLeft ? 1 : 3;

                string compGrid;
                string inputGrid;
                string readGrid;
                string readCoordinates = "";

                // For a regular grid, CGRID gives the origin, the angle, total lengths rounded to
                // 6 decimals and mesh counts. INPGRID gives the origin, the angle, mesh counts and
                // spacings rounded to 8 decimals. JUB-1 and IUB-1 are the mesh counts, one less
                // than the node counts.
                if (gd.Grid.GridType == Grid.GridTypes.Regular)
                {
                    // Example: a grid of 10 by 5 nodes with 100 m steps gives "CGRID REG x0 y0
                    // angle 900 400 9 4", with X values before Y values.
                    compGrid = "CGRID REG " + gd.Grid.OriginX + " " + gd.Grid.OriginY + " " + gd.Grid.GridAngle + " " + Math.Round(length, 6) + " " + Math.Round(height, 6) + " " + (gd.Grid.JUB - 1) + " " + (gd.Grid.IUB - 1);
                    sb.AppendLine(compGrid + " [Use your custom commands hereafter]");

                    inputGrid = "INPGRID BOTTOM REG " + gd.Grid.OriginX + " " + gd.Grid.OriginY + " " + gd.Grid.GridAngle + " " + (gd.Grid.JUB - 1) + " " + (gd.Grid.IUB - 1) + " " + Math.Round(dx, 8) + " " + Math.Round(dy, 8) + " EXCEPTION -99.";
                    sb.AppendLine(inputGrid);

                    // The 5 header lines that SWAN is told to skip are exactly those written so
                    // far: the description, COORD, CGRID, INPGRID and this READ line. The "\n"
                    // before COORD ends the description line.
                    readGrid = "READ BOT 1 '" + bathymetryFile + "' " + topleft + " 5 FREE";
                    sb.AppendLine(readGrid);

                }
                else
                {
                    // CGRID CURV gives only mesh counts; cell positions come from the coordinate
                    // file named in READ COOR, read with factor 1, idla 1 and no headers.
                    compGrid = "CGRID CURV " + (gd.Grid.JUB - 1) + " " + (gd.Grid.IUB - 1);
                    sb.AppendLine(compGrid + " [Use your custom commands hereafter]");

                    readCoordinates = "READ COOR 1. '" + coordinateFile + "' 1 0 0 FREE";
                    sb.AppendLine(readCoordinates);

                    // INPGRID CURV starts at mesh 0,0 and spans the whole grid, so the bottom
                    // values sit on the same curvilinear points as the computation.
                    inputGrid = "INPGRID BOTTOM CURV 0 0 " + (gd.Grid.JUB - 1) + " " + (gd.Grid.IUB - 1) + " EXCEPTION -99.";
                    sb.AppendLine(inputGrid);

                    readGrid = "READ BOT 1 '" + bathymetryFile + "' " + topleft + " 6 FREE";
                    // Six header lines here: description, COORD, CGRID, READ COOR, INPGRID and
                    // this READ line, which matches the 6 written into it.
                    sb.AppendLine(readGrid);
                }

                // Both loops write one text line per grid row with JUB values each; only the
                // direction over the rows differs.
                if (topLeft)
                {
                    for (int i = gd.Grid.IUB - 1; i >= 0; i--)
                    {
                        string line = "";
                        for (int j = 0; j < gd.Grid.JUB; j++)
                        {
                            // Example: a depth of 12.3456789 is rounded to 12.345679 and padded to
                            // "  12.345679" plus a trailing space. Convert.ToString uses the
                            // current culture's decimal separator.
                            line += String.Format("{0,11}", Convert.ToString(Math.Round(gd.Values[i, j], 6))) + " ";
                        }
                        sb.AppendLine(line);
                    }
                }
                else
                {
                    for (int i = 0; i < gd.Grid.IUB; i++)
                    {
                        string line = "";
                        for (int j = 0; j < gd.Grid.JUB; j++)
                        {
                            line += String.Format("{0,11}", Convert.ToString(Math.Round(gd.Values[i, j], 6))) + " ";
                        }
                        sb.AppendLine(line);
                    }
                }

                // The bottom file is written before the coordinate file and the SWAN file update,
                // so a later failure still leaves it on disk.
                File.WriteAllText(outputFile, sb.ToString());

                //2. Write SWAN coordinates file
                if (gd.Grid.GridType != Grid.GridTypes.Regular)
                {
                    // The coordinate file holds every X row and then every Y row of cell centres,
                    // in the same row order as the bottom file. This is the two-block layout that
                    // CreateSWANGridFromCoordinateFile reads back.
                    StringBuilder sbCoord = new StringBuilder();

                    if (topLeft)
                    {
                        for (int i = gd.Grid.IUB - 1; i >= 0; i--)
                        {
                            string line = "";
                            for (int j = 0; j < gd.Grid.JUB; j++)
                            {
                                line += String.Format("{0,11}", Convert.ToString(Math.Round(gd.Grid.GetCenter(i, j).X, 6))) + " ";
                            }
                            sbCoord.AppendLine(line);
                        }

                        for (int i = gd.Grid.IUB - 1; i >= 0; i--)
                        {
                            string line = "";
                            for (int j = 0; j < gd.Grid.JUB; j++)
                            {
                                line += String.Format("{0,11}", Convert.ToString(Math.Round(gd.Grid.GetCenter(i, j).Y, 6))) + " ";
                            }
                            sbCoord.AppendLine(line);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < gd.Grid.IUB; i++)
                        {
                            string line = "";
                            for (int j = 0; j < gd.Grid.JUB; j++)
                            {
                                line += String.Format("{0,11}", Convert.ToString(Math.Round(gd.Grid.GetCenter(i, j).X, 6))) + " ";
                            }
                            sbCoord.AppendLine(line);
                        }

                        for (int i = 0; i < gd.Grid.IUB; i++)
                        {
                            string line = "";
                            for (int j = 0; j < gd.Grid.JUB; j++)
                            {
                                line += String.Format("{0,11}", Convert.ToString(Math.Round(gd.Grid.GetCenter(i, j).Y, 6))) + " ";
                            }
                            sbCoord.AppendLine(line);
                        }
                    }

                    File.WriteAllText(coordinateFilePath, sbCoord.ToString());

                }

                 //3. write SWAN File
                //read READ COOR 1. '..\GD\DT\' 1 0 0 FREE  [fdfac] ['fdffile'] [idla] [nhedvec] [nhedf1] [nhedf2] [nhedf3] [nhedf4] [nhedf5] [unit]FREE
                if (!string.IsNullOrEmpty(swanFile)) errorMsg = UpdateSWANFileWithBathymety(swanFile, coordType, compGrid, inputGrid, readGrid, readCoordinates);
            }
            catch (Exception ex)
            {
                // Only the raw exception text is returned here, without the prefix the other
                // converters add.
                errorMsg = ex.Message;
            }
            return errorMsg;
        }

        
        /// <summary>
        /// Rebuilds a GridData bathymetry from the SWAN bottom file gdFile, using the INPGRID and
        /// READ BOT lines of swanFile to learn its grid and layout. A regular grid is built from
        /// origin, angle, counts and spacings. A curvilinear grid is built from the coordinate file
        /// named by the READ COOR line after CGRID. The values are then loaded row by row and saved
        /// to outputFile. gdFile must be the file that the READ BOT line names, or a message is
        /// returned before anything is converted.
        /// </summary>
        public static string ConvertSWANBathymToMOHID(String gdFile, string swanFile, string outputFile)
        {
            string errorMsg = "";
            try
            {
                // The shared consistency check runs first because everything below reads SWAN
                // tokens at fixed positions that it assumes.
                errorMsg = VerifySWANFileConsistency(swanFile);
                if (!String.IsNullOrEmpty(errorMsg)) throw new Exception(errorMsg);


                string swanInpGridLine = "";
                string swanReadInpLine = "";
                errorMsg = GetSWANBathLines(swanFile, out swanInpGridLine, out swanReadInpLine);
                if (!String.IsNullOrEmpty(errorMsg)) throw new Exception(errorMsg);

                // Sferic stays true unless the INPGRID line contains CURV, and it selects the
                // regular-grid branch below.
                bool Sferic = true;
                //Curvilinear grid
                if (swanInpGridLine.Contains("CURV"))
                {
                    Sferic = false;
                }
                //Unstructured grid (not allowed)
                else if (swanInpGridLine.Contains("UNSTRUC"))
                {
                    throw new Exception("Only REG or CURV grids allowed.");
                }

                // The READ BOT fields below are taken counting from the end of this array, so a
                // SERIES keyword in front of the file name does not shift them.
                string[] readSplit = SplitString(swanReadInpLine);

                // A COORD line starting with SPHE makes GetSWANMetric false, which selects 4; any
                // other COORD line, or none at all, selects 5.
                int column = GetSWANMetric(swanFile) ? 5 : 4;

                //4. construct Bathymetry from SWANFile
                int mSize, nSize;
                CalviNor.Shared.Domain.Grid grid = null;

                //READinp XXX [fac] ’fname’ [idla] [nhedf] FREE
                int nhedf = Convert.ToInt16(readSplit[readSplit.Count() - 2]);
                // For "READ BOT 1 'b.bot' 3 5 FREE", the third-last token gives idla 3 and the
                // second-last gives nhedf 5.
                int idla = Convert.ToInt16(readSplit[(readSplit.Count() - 3)]);

                // These are the two orders CreateSWANBathymetryFromFile handles: 1 fills from the
                // top row down, and 3 fills from row 0 up.
                if (idla == 1 || idla == 3)
                {
                    // Header lines are skipped by count only; blank lines after them are kept here
                    // and skipped later by the filler.
                    string[] bsbt = File.ReadAllLines(gdFile).Skip(nhedf).ToArray();
                    bool readInSamePath = true;
                    var fileNameInSWAN = GetFileNameFromLine(swanReadInpLine, true);
                    // This and the mismatch check below return directly, outside the catch, so
                    // these messages carry no "Error in constructing" prefix.
                    if (string.IsNullOrEmpty(fileNameInSWAN)) return "Bathymetry file name format invalid";
                    // relative path, need to add the last path from current file
                    if (!Path.IsPathRooted(fileNameInSWAN))
                    {
                        //check if file is in the same as
                        var folder = fileNameInSWAN.Substring(Math.Max(0, fileNameInSWAN.IndexOf(@"\")));
                        // For a relative SWAN path, the part from its first backslash onward must
                        // appear somewhere in gdFile. For example, "..\GD\bot.txt" gives
                        // "\GD\bot.txt", which C:\p\GD\bot.txt contains. A name with no backslash
                        // is matched whole. A rooted path must equal gdFile exactly.
                        if (!gdFile.Contains(folder))
                            readInSamePath = false;
                    }
                    // is rooted but is a different path in the SWAN data file
                    else if (fileNameInSWAN != gdFile) readInSamePath = false;

                    if (!readInSamePath)
                        return "Bathymetry file to convert and the file in SWAN data file do not match";

                    //4.1. get GridData
                    if (Sferic)
                    {
                        string[] inpgridSplit2 = SplitString(swanInpGridLine);

                        int val = 0;
                        // Without the REG keyword every field sits one position earlier, so val
                        // shifts all indexes down by one.
                        if (!swanInpGridLine.Contains("REG")) val = -1;

                        double origin_x = Convert.ToDouble(inpgridSplit2[3 + val]);
                        double origin_y = Convert.ToDouble(inpgridSplit2[4 + val]);
                        double orientation = Convert.ToDouble(inpgridSplit2[5 + val]);
                        // The SWAN line gives the number of meshes; MOHID sizes count nodes, which
                        // is one more. For example, mxinp 99 gives nSize 100.
                        nSize = Convert.ToInt16(Convert.ToDouble(inpgridSplit2[6 + val])) + 1;
                        mSize = Convert.ToInt16(Convert.ToDouble(inpgridSplit2[7 + val])) + 1;
                        double xOffset = Convert.ToDouble(inpgridSplit2[8 + val]);
                        double yOffset = Convert.ToDouble(inpgridSplit2[9 + val]);
                        // column, chosen from the COORD line above, is passed on unchanged as the
                        // last argument.
                        grid = CalviNor.Shared.Domain.Grid.BuildConstantGrid(origin_x, origin_y, orientation, xOffset, yOffset, nSize, mSize, column);
                    }

                    else
                    {
                        string cgrid = "";
                        string swanReadCoordLine = "";
                        // For a regular CGRID the READ COOR output stays empty, and the file-name
                        // check just below then returns its message.
                        errorMsg = GetSWANCompGridLines(swanFile, out cgrid, out swanReadCoordLine);
                        if (!string.IsNullOrEmpty(errorMsg)) throw new Exception(errorMsg);

                        var fileNameInSWAN_2 = GetFileNameFromLine(swanReadCoordLine, true);
                        if (string.IsNullOrEmpty(fileNameInSWAN_2)) return "Grid coordinates file name format invalid";
                        string[] readVect = SplitString(swanReadCoordLine);
                        string[] cgridVect = SplitString(cgrid);

                        // Counting from the end of "READ COOR 1. 'g.grd' 1 0 0 FREE": FREE is
                        // last, nhedvec is second-last, the header count is third-last and idla is
                        // fourth-last. That gives idla 1, header 0 and nhedvec 0.
                        int coordsFileLine = Convert.ToInt16(readVect[readVect.Count() - 3]);
                        int cgridIdla = Convert.ToInt16(readVect[readVect.Count() - 4]);
                        
                        if (cgridIdla ==1 || cgridIdla ==3)
                        {
                            // CGRID CURV carries mxc and myc at indexes 2 and 3; one is added to
                            // each to get node counts.
                            nSize = Convert.ToInt16(Convert.ToDouble(cgridVect[2])) + 1;
                            mSize = Convert.ToInt16(Convert.ToDouble(cgridVect[3])) + 1;

                            // A header between the X and Y blocks is refused because the
                            // coordinate reader splits the blocks by halving the line count, and
                            // extra lines would move that split.
                            if (Convert.ToInt16(readVect[readVect.Count() - 2]) > 0)
                            {
                                throw new Exception("Not allowed comments between components in coordinates file (CURV grid definition)");
                            }

                            // A rooted coordinate path is used as given. For a relative one,
                            // gdFile C:\p\GD\bot.txt with bottom name ..\GD\bot.txt and coordinate
                            // name ..\GD\g.grd gives C:\p plus \GD\g.grd, that is C:\p\GD\g.grd.
                            var coordFile = fileNameInSWAN_2;
                            if (!Path.IsPathRooted(fileNameInSWAN_2))
                            {
                                var folder = fileNameInSWAN.Substring(Math.Max(0, fileNameInSWAN.IndexOf(@"\")));
                                var folder2 = fileNameInSWAN_2.Substring(Math.Max(0, fileNameInSWAN_2.IndexOf(@"\")));
                                
                                // The coordinate file path is built by putting the coordinate
                                // file's relative tail in place of the bathymetry tail within
                                // gdFile.
                                coordFile = gdFile.Substring(0, gdFile.IndexOf(folder)) + folder2;
                            }

                            // The coordinate header lines are skipped first. mSize goes in as the
                            // row count and nSize as the number of values per row.
                            errorMsg = CreateSWANGridFromCoordinateFile(File.ReadAllLines(coordFile).Skip(coordsFileLine).ToArray(), mSize, nSize, cgridIdla, column, ref grid);
                            
                            if (!String.IsNullOrEmpty(errorMsg))
                                throw new Exception(errorMsg);

                        }
                        else
                        {
                            throw new Exception("For now only process type 1 and 3 of parameter idla");
                        }

                    }
                    
                    // -99 is passed to GridData together with the grid; it is the same number that
                    // ConvertMOHIDBathymToSWAN writes as the INPGRID EXCEPTION value. The loader
                    // below is then given mSize as rows and nSize as values per row.
                    GridData gdData = new GridData(grid, -99) ;

                    //5. construct bathymetry from bathSWAN
                    errorMsg = CreateSWANBathymetryFromFile(bsbt, idla, mSize, nSize, ref gdData);
                    if (!String.IsNullOrEmpty(errorMsg)) throw new Exception(errorMsg);

                    // The file is saved only after every value has loaded without an error
                    // message.
                    gdData.SaveAs(outputFile);


                }
                else
                {
                    throw new Exception("For now only process type 1 and 3 of parameter idla");
                }

            }
            catch(Exception ex)
            {
                // Thrown errors gain this prefix; messages returned early above do not.
                errorMsg = "Error in constructing SWAN bathymetry " + ex.Message;
            }
            return errorMsg;
        }

        /// <summary>
        /// Fills mohidBathym.Values from SWAN free-format text lines of iub rows with jub values
        /// each. idla 1 fills from the top row down; any other idla, which the only caller limits
        /// to 3, fills from row 0 up. Blank lines are skipped, and one grid row may span several
        /// text lines. Parse or index errors are caught and returned as a message, and values
        /// already written stay in place.
        /// </summary>
        private static string CreateSWANBathymetryFromFile(string[] swanBath, int idlaBath, int iub, int jub, ref GridData mohidBathym)
        {
            //we are constructing top left
            string errorMsg = "";
            try
            {
                if (idlaBath == 1)
                {
                    // With idla 1 the first data line is the top row, so filling starts at row
                    // iub-1 and moves down.
                    int i = iub - 1;
                    int currentColumn = 0;
                    for (int j = 0; j <= swanBath.GetUpperBound(0); j++)
                    {

                        if (swanBath[j].Length > 0)
                        {
                            // A row is full once its jub values have been written, so a new row
                            // starts at that point; a row may run over several text lines. Each
                            // text line is written whole from currentColumn.
                            if (currentColumn >= jub)
                            {
                                i = i - 1;
                                currentColumn = 0;
                            }
                            // The row check happens only between text lines, so every token of a
                            // line is written. If a line carries more values than are left in the
                            // row, the column index passes jub-1, the array access throws and the
                            // catch returns the message.
                            string[] vecLine = SplitString(swanBath[j]);
                            for (int n = 0; n < vecLine.Count(); n++)
                            {
                                mohidBathym.Values[i, currentColumn] = Convert.ToDouble(vecLine[n]);
                                currentColumn++;
                            }
                        }

                    }
                }
                else
                {
                    // Same counting as the branch above, except that the row index starts at 0 and
                    // rises.
                    int currentLine = 0;
                    int currentColumn = 0;
                    for (int j = 0; j <= swanBath.GetUpperBound(0); j++)
                    {
                        if (swanBath[j].Length > 0)
                        {
                            if (currentColumn >= jub)
                            {
                                currentLine = currentLine + 1;
                                currentColumn = 0;
                            }
                            string[] vecLine = SplitString(swanBath[j]);
                            for (int n = 0; n < vecLine.Count(); n++)
                            {
                                mohidBathym.Values[currentLine, currentColumn] = Convert.ToDouble(vecLine[n]);
                                currentColumn++;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                errorMsg = "Error in creating bathymetry from file : " + ex.Message;
            }


            return errorMsg;
        }

        /// <summary>
        /// Turns one SWAN COMPGRID table into an HDF5 file. It writes a fresh CONVERT FROM SWAN
        /// NONSTATIONARY action file and runs the same external converter as
        /// ConvertMOHIDResultsToSWAN. Requested SWAN output names are mapped to the property names
        /// and units that the action file lists, and FOR expands into two properties. The HDF5
        /// lands in config.OutputFolder and is copied to config.SimHDFFile when that is set and
        /// names a different path. Validation failures return their message directly, without
        /// logging.
        /// </summary>
        public static string ConvertSWANResultsToMOHIDHDF(SWANToMOHIDConfig config)
        {
            ILog log = LogManager.GetLogger(typeof(SWANUtils));
            log.Info("Creating SWAN conversion to HDF");
            string errorMessage = "";
            try
            {
                //Verify we can have an simulation length multiple of output time
                var timeDifference = config.EndDate - config.StartDate;
                // Example: a one-hour span against an interval of 3600 s passes, while a 30-minute
                // span against 3600 s returns the message below.
                var hdfMinDurationSeconds = timeDifference.TotalSeconds;
                if (hdfMinDurationSeconds > 0)
                {
                    // Only a positive span is checked, so a STAT run, where start equals end,
                    // skips this check.
                    if (hdfMinDurationSeconds < config.OutputTime[1]) return "Start End Date Interval for processing SWAN Table is less then SWAN output frequency";
                }

                //get properties to process
                IList<string> swanProperties = new List<string>() { "HS", "PER", "DIR", "FOR", "WLEN", "UBOT" };
                // Each list holds the property name or names followed by the unit as its last
                // entry: two entries for a scalar, and three for FOR, whose X and Y stresses share
                // Pa.
                IDictionary<string, IList<string>> sWANPropertyNamesInMohid = new Dictionary<string, IList<string>>()
                {
                    { "HS", new List<string>() { "significant wave height", "m"} },
                    { "PER", new List<string>() { "mean wave period", "s" } },
                    { "DIR", new List<string>() { "mean wave direction", "º" } },
                    { "FOR", new List<string>() { "wave stress X", "wave stress Y", "Pa" }},
                    { "WLEN", new List<string>() { "mean wave length", "m" } },
                    { "UBOT", new List<string>() { "Ubw", "m/s" } }
                };

                IList<string> swanMOHIDPropertyNames = new List<string>(); IList<string> swanMOHIDUnits = new List<string>();
                // An unknown name stops the whole conversion with a message listing the allowed
                // names. The order of config.OutputProperties sets the order of properties in the
                // action file.
                foreach(var item in config.OutputProperties)
                {
                    if (!swanProperties.Contains(item))
                    {
                        var allPropsString = "";
                        foreach(var prop in swanProperties)
                        {
                            allPropsString += prop + " ";
                        }
                        return "Converting SWAN to HDF not allowed prop " + item + "\nAllwoed props are : " + allPropsString;
                    }
                    else
                    {
                        IList<string> mohidProps = new List<string>();
                        // Every item is already known to be in swanProperties, so the lookup
                        // always succeeds.
                        sWANPropertyNamesInMohid.TryGetValue(item, out mohidProps);
                        // More than two entries means two properties sharing the unit at index 2,
                        // so both lists grow by the same count and stay aligned.
                        if (mohidProps.Count() > 0)
                            if (mohidProps.Count() > 2)
                            {
                                swanMOHIDPropertyNames.Add(mohidProps[0]);
                                swanMOHIDUnits.Add(mohidProps[2]);

                                swanMOHIDPropertyNames.Add(mohidProps[1]);
                                swanMOHIDUnits.Add(mohidProps[2]);

                            }
                            else
                            {
                                swanMOHIDPropertyNames.Add(mohidProps[0]);
                                swanMOHIDUnits.Add(mohidProps[1]);
                            }
                    }
                }

                //2. Create ConvertToHDF5 action
                string convertToHDF5ActionfolderPath = Path.Combine(ConfigurationBase.ApplicationTempFolder, "ConvertToHDF5");

                // As in the other HDF5 path, an existing work folder is emptied rather than reused
                // with old files in it.
                if (Directory.Exists(convertToHDF5ActionfolderPath))
                {
                    FileHandler.ClearDirectory(convertToHDF5ActionfolderPath);
                }
                else
                {
                    Directory.CreateDirectory(convertToHDF5ActionfolderPath);
                    FileHandler.SetPermissionsInFolder(convertToHDF5ActionfolderPath);
                }

                var sb = new StringBuilder(Resource1.ConvertToHDF5_Action);

                // The resource template is written first; EnterData then opens the same file with
                // write access, and the action lines below are written through it.
                File.WriteAllText(Path.Combine(convertToHDF5ActionfolderPath, "ConvertToHDF5Action.dat"), sb.ToString());
                // This and the other early returns bypass the catch, so no log entry is made for
                // them.
                if (!File.Exists(config.SWANTable)) return "SWAN Table to convert to HDF5 not found";

                if (!Directory.Exists(config.OutputFolder))
                {
                    Directory.CreateDirectory(config.OutputFolder);
                    FileHandler.SetPermissionsInFolder(config.OutputFolder);
                }

                string outputHDFPath = "";
                // With AppendToFileNames "run1" the output is SWAN_run1.hdf5. With null, table
                // SWAN_12.tab gives SWAN_12.hdf5. An empty, non-null string gives SWAN_.hdf5.
                if (config.AppendToFileNames != null)
                {
                    outputHDFPath = Path.Combine(config.OutputFolder, "SWAN_" + config.AppendToFileNames + ".hdf5");
                }
                else
                {
                    outputHDFPath = Path.Combine(config.OutputFolder, Path.GetFileNameWithoutExtension(config.SWANTable) + ".hdf5");
                }

                // Property names and units are written as two blocks in the same order, so the
                // n-th unit line belongs to the n-th property line.
                using (EnterData ed = new EnterData(Path.Combine(convertToHDF5ActionfolderPath, "ConvertToHDF5Action.dat"), FileAccess.Write, true))
                {
                    // write stuff to new action file
                    ed.WriteLine("<begin_file>");
                    ed.WriteLine("");
                    ed.WriteLine("ACTION : CONVERT FROM SWAN NONSTATIONARY");
                    ed.WriteLine("");

                    ed.SetData("INPUT_GRID_FILENAME", config.Bathymetry);
                    ed.SetData("INPUT_SWAN_FILENAME", config.SWANTable);
                    ed.SetData("OUTPUTFILENAME", outputHDFPath);
                    ed.WriteLine("");

                    ed.SetData("START", config.StartDate);
                    ed.SetData("END", config.EndDate);
                    ed.SetData("OUTPUT_TIME", config.OutputTime);
                    ed.WriteLine("");

                    ed.WriteLine("<<beginproperty>>");
                    foreach(var item in swanMOHIDPropertyNames)
                    {
                        ed.WriteLine(item);
                    }
                    ed.WriteLine("<<endproperty>>");
                    ed.WriteLine("");

                    ed.WriteLine("<<beginunits>>");
                    foreach (var item in swanMOHIDUnits)
                    {
                        ed.WriteLine(item);
                    }
                    ed.WriteLine("<<endunits>>");
                    ed.WriteLine("");

                    ed.WriteLine("<end_file>");

                    ed.Save();
                }

                log.Info("Running ConvertToHdf5");
                string convertToHDF5ExeFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MohidExe", "x86", "ConvertToHdf5_release_double_x86.exe");

                Process convertToHDF5Proc = new Process
                {

                    StartInfo = {
                            FileName = convertToHDF5ExeFile,
                            RedirectStandardError = true,
                            RedirectStandardOutput = true,
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            WorkingDirectory = convertToHDF5ActionfolderPath
                        }
                };

                log.Info(String.Format("Running {0} in {1}", convertToHDF5ExeFile, convertToHDF5ActionfolderPath));

                convertToHDF5Proc.Start();
                convertToHDF5Proc.BeginErrorReadLine();
                var errorOutput = convertToHDF5Proc.StandardOutput.ReadToEnd();
                convertToHDF5Proc.WaitForExit();
                // The process is disposed as soon as it has exited; its output is already held in
                // errorOutput for the log written next.
                convertToHDF5Proc.Dispose();

                File.WriteAllText(Path.Combine(convertToHDF5ActionfolderPath, Path.GetFileNameWithoutExtension(convertToHDF5ExeFile) + "_" + Path.GetFileNameWithoutExtension(config.SWANTable) + ".log"), errorOutput);
                if (!errorOutput.Contains("successfully"))
                {
                    log.Error("Error during conversion of file " + config.SWANTable);
                    // Returned directly rather than thrown, so the catch prefix is not added and
                    // the failure is logged only once.
                    return "Error during conversion of file " + config.SWANTable;
                }
                // From here the result only needs placing. The HDF5 is copied over SimHDFFile
                // unless SimHDFFile is null or is spelled exactly like outputHDFPath, which avoids
                // copying a file onto itself.
                log.Info("Successfull Runned ConvertToHdf5");

                // copy to final folders
                // 1. Output folder
                // 2. Simulation HDF file

                if (config.SimHDFFile != null && config.SimHDFFile != outputHDFPath) File.Copy(outputHDFPath, config.SimHDFFile, true);

                log.Info("Successfull copied files");


            }
            catch (Exception ex)
            {
                log.Error("Error during conversion of file.", ex);
                errorMessage = "Error during conversion of file " + ex.Message;

            }
            return errorMessage;
        }

        /// <summary>
        /// Splits a SWAN point table with header into one time-series file per data column. Column
        /// 0 holds the time stamp; each later column becomes a Parameter with its name from the
        /// name header and its unit from the unit header. Its values are read from every line from
        /// firstDataLine to the end. Each output file is named from the table name, the column name
        /// and the optional suffix, with the .srsw extension.
        /// </summary>
        public static string ConvertSWANResultsToMOHIDTS(string tSFile, String outputFolder, string appendToFileNames=null)
        {
            // lines of the table header and first data line
            int titlesLine = 4;
            int propertyNamesLine = 5;
            // All three are zero-based indexes into the array of the table's lines.
            int firstDataLine = 7;

            ILog log = LogManager.GetLogger(typeof(SWANUtils));
            log.Info("Creating SWAN conversion to TS");
            string errorMessage = "";
            try
            {

                // The whole table is read into memory once; each column pass below splits every
                // data line again.
                string[] vectTable = File.ReadAllLines(tSFile);
                // remove the first space
                string headerPropertiesRed = Regex.Replace(vectTable[propertyNamesLine].Substring(1), @"\s{2,}", " ").Trim();
                // The table header is read at fixed lines: names on line 4, units on line 5 and
                // data from line 7. The leading character of each header line is dropped before
                // splitting.
                string[] timeSeriesNames = SplitString(vectTable[titlesLine].Substring(1));
               
                //join "[" with the following unit
                List<int> indexToClean = new List<int>();
                for (int i = 0; i < headerPropertiesRed.Length; i++)
                {
                    if (headerPropertiesRed[i] == '[')
                    {
                        indexToClean.Add(i);
                    }
                }
                // Taken from the last one back, so a removal does not move the indexes still to be
                // visited.
                foreach (var index in Enumerable.Reverse(indexToClean))
                {
                    // "[ m]" becomes "[m]", so each unit stays a single token after splitting on
                    // spaces.
                    if (headerPropertiesRed[index + 1] == ' ')
                    {
                        headerPropertiesRed = headerPropertiesRed.Remove(index + 1, 1);
                    }
                }

                // This split lines up with the names by index, so headerProperties[col] is taken
                // as the unit of column col.
                string[] headerProperties = headerPropertiesRed.Split(' ');

                if (!Directory.Exists(outputFolder))
                {
                    Directory.CreateDirectory(outputFolder);
                    FileHandler.SetPermissionsInFolder(outputFolder);
                }

                // from second column (X fort column) until last
                for (int col = 1; col < timeSeriesNames.Length; col++)
                {
                    // If the unit header has fewer tokens than the name header, this index throws
                    // and the catch reports it. Files for earlier columns have already been
                    // written by then.
                    TimeSeries ts = new TimeSeries(new Parameter(timeSeriesNames[col], timeSeriesNames[col], headerProperties[col]), TimeSeries.TimeSeriesTypes.Original);
                    // from first data line until last line
                    // it assumes we have always values
                    for (int i = firstDataLine; i <= vectTable.GetUpperBound(0); i++)
                    {
                        // first column: date; all the rest values
                        string[] vectLine = SplitString(vectTable[i]);
                        // Time stamps must match yyyyMMdd.HHmmss exactly: eight date digits, a dot
                        // and six time digits. A blank trailing line splits into one empty token,
                        // fails here and ends the whole conversion.
                        DateTime tsTime = DateTime.ParseExact(vectLine[0], "yyyyMMdd.HHmmss", null);
                        double tsValue = Convert.ToDouble(vectLine[col]);

                        ts.AddSeriesValue(new TimeSeriesValue(tsTime, tsValue));
                    }

                    string outputTSPath = "";
                    // Example: table pts.tab, column Hsig and suffix r1 give pts_Hsig_r1.srsw in
                    // outputFolder; without a suffix the name is pts_Hsig.srsw.
                    if (appendToFileNames != null)
                    {
                        outputTSPath = Path.Combine(outputFolder, Path.GetFileNameWithoutExtension(tSFile) + "_" + timeSeriesNames[col] + "_" + appendToFileNames  + ".srsw");
                    }
                    else
                    {
                        outputTSPath = Path.Combine(outputFolder, Path.GetFileNameWithoutExtension(tSFile) + "_" + timeSeriesNames[col] + ".srsw");
                    }

                    TimeSeriesHandler.WriteToASCIIFile(ts, outputTSPath);

                    log.Info("Successfull converted TS");
                }

            }
            catch (Exception ex)
            {
                log.Error("Error during conversion of TS file.", ex);
                errorMessage = "Error during conversion of TS file " + ex.Message;

            }
            return errorMessage;
        }
        
        #region Get/Set SWAN Commands

        /// <summary>
        /// Finds the bottom INPGRID line and the READ line that must follow it directly, and
        /// requires that READ to end in a token starting with FRE. Scanning continues after a
        /// match, so a later matching pair overwrites both outputs. With no matching line, both
        /// outputs stay empty and no message is returned. An INP line that is the file's last line
        /// throws on the next-line index, which the catch reports.
        /// </summary>
        public static string GetSWANBathLines(string SWANFile, out string swanInpGridLine, out string swanReadInpLine)
        {
            string errorMessage = "";
            swanInpGridLine = "";
            swanReadInpLine = "";
            try
            {
                string[] vecLines = File.ReadAllLines(SWANFile);
                for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                {
                    if (vecLines[i].StartsWith("INP") && vecLines[i].Contains("BOT"))
                    {
                        swanInpGridLine = vecLines[i];
                        if (vecLines[i + 1].StartsWith("READ"))
                        {
                            swanReadInpLine = vecLines[i + 1];
                            string[] vecReadSwanFile = SplitString(vecLines[i + 1]);
                            if (vecReadSwanFile[vecReadSwanFile.Count() - 1].StartsWith("FRE"))
                                continue;
                            else
                                return "Read input - Use FREE format.";
                        }
                        else return "Could not find READ command after INPGRID BOT command";
                    }
                }

            }
            catch(Exception ex)
            {
                errorMessage = "Error in getting SWAN bath command lines " + ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Returns the CGRID line and, for CURV grids only, the READ line that follows it, which
        /// must end in a FRE token. For a regular grid the READ output stays empty. A file without
        /// CGRID leaves both outputs empty with no message, so callers test the grid line
        /// themselves.
        /// </summary>
        public static string GetSWANCompGridLines(string SWANFile, out string swanCompGridLine, out string swanReadCoordLine)
        {
            string errorMessage = "";
            swanCompGridLine = "";
            swanReadCoordLine = "";
            try
            {
                string[] vecLines = File.ReadAllLines(SWANFile);
                for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                {
                    if(vecLines[i].StartsWith("CGRID"))
                    {
                        swanCompGridLine = vecLines[i];
                        // Only the second token decides, so "CGRID CURV ..." qualifies and "CGRID
                        // REG ..." or a CGRID that starts directly with numbers does not.
                        if (SplitString(vecLines[i])[1].StartsWith("CURV"))
                        {
                            if (vecLines[i+1].StartsWith("READ"))
                            {
                                swanReadCoordLine = vecLines[i + 1];
                                string[] vecReadSwanFile = SplitString(vecLines[i + 1]);
                                if (vecReadSwanFile[vecReadSwanFile.Count() - 1].StartsWith("FRE"))
                                    continue;
                                else return "Case curvilinear grid. Use FREE format.";
                            }
                            else return "Case curvilinear grid but could not find READ command after CGRID command";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorMessage = "Error in getting SWAN Computational grid command lines " + ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Every COMPUTE line is scanned. With more than one, the last one sets the mode before the
        /// count check throws, and the caller receives the message with that mode in place. A
        /// second token other than STAT or NON leaves the mode as it was. The test is
        /// case-sensitive and at line start, so "$COMPUTE" comment lines are ignored.
        /// </summary>
        public static string GetSWANRunMode(string SWANFile, out int swanRunMode)
        {
            string errorMessage = "";
            swanRunMode = 0; //0 is null
            int commandsCount = 0;
            try
            {
                string[] vecLines = File.ReadAllLines(SWANFile);
                for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                {
                    if(vecLines[i].StartsWith("COMPUTE"))
                    {
                        commandsCount += 1;
                        string[] values = SplitString(vecLines[i]);
                        // Run modes are 1 for a COMPUTE with no arguments, 2 for STAT and 3 for
                        // NONSTAT; 0 means no COMPUTE line was found.
                        if (values.Count() == 1) swanRunMode = 1;
                        else if (values[1].StartsWith("STAT")) swanRunMode = 2;
                        else if (values[1].StartsWith("NON")) swanRunMode = 3;
                    }
                    
                }
                if (commandsCount > 1) throw new Exception("Can only have one COMPUTE command");

            }
            catch(Exception ex)
            {
                errorMessage = "Error in getting SWAN output " + ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Reads the run span from the COMPUTE line. STAT sets both dates to its one time. NONSTAT
        /// takes tokens 2 and 5, so "COMPUTE NONSTAT t0 1 HR t1" gives t0 as start and t1 as end,
        /// with the interval and unit between them. Without a COMPUTE line, the defaults below are
        /// returned with no message.
        /// </summary>
        public static string GetSWANRunTime(string SWANFile, out DateTime startDate, out DateTime endDate)
        {
            string errorMessage = "";
            // These defaults, now and one day later, are what callers get when no COMPUTE line
            // exists or when a parse error is caught before assignment.
            startDate = DateTime.Now;
            endDate = DateTime.Now.AddDays(1);
            try
            {
                string[] vecLines = File.ReadAllLines(SWANFile);
                for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                {
                    if (vecLines[i].StartsWith("COMPUTE"))
                    {
                        string[] values = SplitString(vecLines[i]);
                        if (values.Count() == 1)
                        {
                            // A COMPUTE with no arguments has no time, so both dates are set to
                            // one fixed placeholder date.
                            startDate = DateTime.Parse("01/01/2000");
                            endDate = DateTime.Parse("01/01/2000");
                            continue;
                        }

                        //STAT mode
                        if (values[1].StartsWith("STAT"))
                        {
                            var strDate = values[2];
                            startDate = DateTime.ParseExact(strDate, "yyyyMMdd.HHmmss", null);
                            endDate = DateTime.ParseExact(strDate, "yyyyMMdd.HHmmss", null);
                        }
                        // NONSTAT start
                        if (values[1].StartsWith("NON"))
                        {
                            var strStartDate = values[2];
                            var strEndDate = values[5];
                            startDate = DateTime.ParseExact(strStartDate, "yyyyMMdd.HHmmss", null);
                            endDate = DateTime.ParseExact(strEndDate, "yyyyMMdd.HHmmss", null);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                errorMessage = "Error in getting SWAN output " + ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Counts NONSTAT time steps from the COMPUTE line's start, end, interval and unit.
        /// numberSteps stays 0 for STAT runs, for a bare COMPUTE, or when no COMPUTE line exists.
        /// </summary>
        public static string GetSWANSteps(string SWANFile, out int numberSteps)
        {
            string errorMessage = "";

            numberSteps = 0;

            DateTime startDate = DateTime.Now;
            DateTime endDate = DateTime.Now.AddDays(1);
            try
            {
                string[] vecLines = File.ReadAllLines(SWANFile);
                for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                {
                    if (vecLines[i].StartsWith("COMPUTE"))
                    {
                        string[] values = SplitString(vecLines[i]);

                        if (values.Count() > 1)
                        {
                            //NONSTAT start
                            if (values[1].StartsWith("NON"))
                            {
                                var strStartDate = values[2];
                                var strEndDate = values[5];
                                startDate = DateTime.ParseExact(strStartDate, "yyyyMMdd.HHmmss", null);
                                endDate = DateTime.ParseExact(strEndDate, "yyyyMMdd.HHmmss", null);
                                var frequency = values[3];
                                var unit = values[4];

                                double totalSeconds = 0;
                                // The unit token is matched by prefix and tried in this order, so
                                // SEC and anything else starting with S count as seconds, MIN as
                                // minutes, HR as hours and DAY as days.
                                if (unit.StartsWith("S"))
                                {
                                    totalSeconds = Convert.ToDouble(frequency);
                                }
                                else if (unit.StartsWith("MI"))
                                {
                                    totalSeconds = Convert.ToDouble(frequency) * 60;
                                }
                                else if (unit.StartsWith("HR"))
                                {
                                    totalSeconds = Convert.ToDouble(frequency) * 3600;
                                }
                                else if (unit.StartsWith("DA"))
                                {
                                    totalSeconds = Convert.ToDouble(frequency) * 86400;
                                }

                                // Steps are the run span divided by the step time. For example, 24
                                // h at 1 HR gives 24. A unit not listed leaves totalSeconds at 0,
                                // and the division then gives infinity, which Convert.ToInt32
                                // cannot turn into an int.
                                numberSteps = Convert.ToInt32((endDate - startDate).TotalSeconds / totalSeconds);

                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                errorMessage = "Error in getting SWAN number Steps " + ex.Message;
            }
            return errorMessage;
        }


        /// <summary>
        /// Lists the outputs that post-processing must convert. Each TABLE 'COMPGRID' line adds its
        /// file to tablesToProcess and, at the same index, an output time list to outputTimes and a
        /// property list to outputProperties, so the three stay aligned. In NONSTAT mode, a TABLE
        /// on any other point set named on a POINTS line adds its file to timeSeriesToProcess.
        /// Relative file names are joined to workingDir.
        /// </summary>
        public static string GetSWANOutput(string SWANFile, string workingDir, out List<List<double>> outputTimes, out List<List<string>> outputProperties, out IList<string> tablesToProcess, out IList<string> timeSeriesToProcess)
        {
            string errorMessage = "";
            outputTimes = new List<List<double>>();
            outputProperties = new List<List<string>>();
            tablesToProcess = new List<string>();
            timeSeriesToProcess = new List<string>();
            try
            {
                int mode;
                // The run mode is read first because it decides both how table tokens are read and
                // whether time series are collected at all.
                errorMessage = GetSWANRunMode(SWANFile, out mode);
                if (!String.IsNullOrEmpty(errorMessage)) return errorMessage;

                string[] vecLines = File.ReadAllLines(SWANFile);
                for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                {
                    if (vecLines[i].StartsWith("TABLE"))
                    {
                        string[] splittedLine = (SplitString(vecLines[i]));
                        // The token is compared with its quotes, so only a point set written as
                        // 'COMPGRID' in the second position counts.
                        if (splittedLine[1].Contains("'COMPGRID'"))
                        {
                            var stationaryFile = GetFileNameFromLine(vecLines[i], true);
                            if (string.IsNullOrEmpty(stationaryFile)) return "Table file name format invalid";
                            // relative path, need to add the last path from current file
                            if (!Path.IsPathRooted(stationaryFile))
                                stationaryFile = Path.Combine(workingDir, stationaryFile);

                            tablesToProcess.Add(stationaryFile);

                            // A trailing & marks a SWAN continuation line, and tokens on a
                            // following line would never reach this per-line parsing.
                            if (splittedLine[splittedLine.Length -1].StartsWith("&")) {
                                return ("SWAN Data file : Do not use continuation lines in COMPGRID outputs");
                            }

                            List<double> times = new List<double>();
                            
                            // Each output time list holds 0 and then the output interval in
                            // seconds; callers read index 1 as the interval.
                            times.Add(0);
                            List<string> properties = new List<string>();

                            //not stationary need to get output files
                            if (mode == 3)
                            {
                                // The last token is the unit and the one before it the interval,
                                // so "... OUTPUT t0 30 MIN" gives 30 * 60 = 1800 seconds.
                                if (splittedLine[splittedLine.Length - 1].StartsWith("S"))
                                {
                                    times.Add(Convert.ToDouble(splittedLine[splittedLine.Length - 2]));
                                }
                                else if (splittedLine[splittedLine.Length - 1].StartsWith("MI"))
                                {
                                    times.Add(Convert.ToDouble(splittedLine[splittedLine.Length - 2]) * 60);
                                }
                                else if (splittedLine[splittedLine.Length - 1].StartsWith("HR"))
                                {
                                    times.Add(Convert.ToDouble(splittedLine[splittedLine.Length - 2]) * 3600);
                                }
                                else if (splittedLine[splittedLine.Length - 1].StartsWith("DA"))
                                {
                                    times.Add(Convert.ToDouble(splittedLine[splittedLine.Length - 2]) * 86400);
                                }

                                // For NONSTAT, the last four tokens (OUTPUT, start time, interval,
                                // unit) are left out of the property list. Properties start at
                                // token 4, after TABLE 'COMPGRID' HEAD/NOHEAD 'file'.
                                for (int j = 4; j < splittedLine.Length - 4; j++) properties.Add(splittedLine[j]);
                            }
                            else
                            {
                                // A stationary table has no interval, so a fixed 3600 s stands in
                                // for it and the time check in the HDF conversion can pass.
                                times.Add(3600);
                                for (int j = 4; j < splittedLine.Length - 1; j++) properties.Add(splittedLine[j]);
                            }

                            outputTimes.Add(times);
                            outputProperties.Add(properties);

                        }
                    }
                    if (mode == 3)
                    {
                        if (vecLines[i].StartsWith("TABLE"))
                        {
                            string[] splittedLine = (SplitString(vecLines[i]));
                            //if we have a POINTS command and the file name of this table : we have a timeseries
                            if (!splittedLine[1].Contains("'COMPGRID'"))
                            {
                                bool hasPointsTS = false;
                                // Each non-COMPGRID table starts a scan of the whole file for a
                                // POINTS line that names its point set.
                                for (int j = 0; j <= vecLines.GetUpperBound(0); j++)
                                {
                                    // A table is treated as a time series only when some POINTS
                                    // line names the same set as the table's second token.
                                    if (vecLines[j].StartsWith("POIN") && (vecLines[j].Contains(splittedLine[1])))
                                    {
                                        if (vecLines[j].Contains("FILE")) return "Can not read Timeseries POINTS locations from FILE. use one POINTS command for each location";
                                        hasPointsTS = true;
                                    }
                                }
                                if (hasPointsTS)
                                {
                                    // HEAD is required because ConvertSWANResultsToMOHIDTS takes
                                    // names and units from fixed header lines of the table.
                                    if (!splittedLine[2].Contains("HEAD"))
                                        return "Need to have HEAD option in SWAN Timeseries definition";
                                    
                                    var tsFile = GetFileNameFromLine(vecLines[i], true);
                                    if (string.IsNullOrEmpty(tsFile)) return "Table file name format invalid";
                                    // relative path, need to add the last path from current file
                                    if (!Path.IsPathRooted(tsFile))
                                        tsFile = Path.Combine(workingDir, tsFile);
                                    timeSeriesToProcess.Add(tsFile);
                                }
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                errorMessage = "Error in getting SWAN output " + ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Returns the last quoted name on any HOTFILE line with more than one token. With several
        /// such lines the last one wins. With none, hotFile stays empty and no message is returned.
        /// Lines starting with $HOTFILE do not match.
        /// </summary>
        public static string GetSWANHotFile(string SWANFile, out string hotFile)
        {
            string errorMessage = "";
            hotFile = "";
            try
            {
                string[] vecLines = File.ReadAllLines(SWANFile);
                for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                {
                    if (vecLines[i].StartsWith("HOTFILE"))
                    {
                        var splittedLine = SplitString(vecLines[i]);
                        if (splittedLine.Count() > 1)
                        {
                            hotFile = GetFileNameFromLine(vecLines[i], true);
                            if (string.IsNullOrEmpty(hotFile)) return "Hot file name format invalid";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorMessage = "Error in getting SWAN hotfile " + ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// The quoted text is returned without its quotes, or null if the line holds no quoted
        /// text. Callers check for this with IsNullOrEmpty.
        /// </summary>
        private static string GetFileNameFromLine(string line, bool getLast = true)
        {
            string fileNameInSWAN = "";
            // everything around should be ' hence the last [1]
            if(getLast)
                fileNameInSWAN = (from Match match in Regex.Matches(line, @"'([^']*)'")
                                                   select match.ToString()).LastOrDefault();
            else
                fileNameInSWAN = (from Match match in Regex.Matches(line, @"'([^']*)'")
                                  select match.ToString()).FirstOrDefault();
            // Quotes are stripped after matching, so an empty pair '' yields an empty string,
            // which callers treat like null.
            if (fileNameInSWAN != null) fileNameInSWAN = fileNameInSWAN.Replace("'", "");

            return fileNameInSWAN;
        }

        /// <summary>
        /// Finds the last quoted name in line, or the first when getLast is false, and swaps in
        /// newPath. The surrounding quotes stay because only the text inside them is replaced. Last
        /// and First throw when the line holds no quoted text. An empty pair '' gives an empty
        /// search text, which String.Replace rejects with an exception. Callers' catch blocks turn
        /// these into messages.
        /// </summary>
        private static string ReplaceFileNameInLine(string line, string newPath, bool getLast = true)
        {
            string replaceString = "";
            // everything around should be ' hence the last [1]
            if(getLast)
                replaceString = (from Match match in Regex.Matches(line, @"'([^']*)'")
                                  select match.ToString()).Last().Replace("'", "");
            else
                replaceString = (from Match match in Regex.Matches(line, @"'([^']*)'")
                                 select match.ToString()).First().Replace("'", "");

            // Every copy of the old name in the line is replaced, not only the quoted one, and any
            // quotes in newPath are removed.
            return line.Replace(replaceString, newPath.Replace("'", ""));
        }

        /// <summary>
        /// Rewrites the run dates in place: the NONSTAT COMPUTE start and end, the start time on
        /// OUTPUT lines, and start and end on nonstationary INPGRID lines. The file is then written
        /// back in one call.
        /// </summary>
        public static string SetSWANDates(string SWANFile, DateTime startDate, DateTime endDate)
        {
            string errorMessage = "";
            try
            {
                string[] vecLines = File.ReadAllLines(SWANFile);
                for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                {
                    if (vecLines[i].StartsWith("COMPUTE"))
                    {
                        string[] values = SplitString(vecLines[i]);

                        if (values.Count() > 1)
                        {
                            //NONSTAT start
                            if (values[1].StartsWith("NON"))
                            {
                                // Tokens 2 and 5 are start and end, as GetSWANRunTime reads them;
                                // the interval and unit at 3 and 4 are kept.
                                values[2] = startDate.ToString("yyyyMMdd.HHmmss");
                                values[5] = endDate.ToString("yyyyMMdd.HHmmss");

                                // string.Join rebuilds the line with single spaces, so every other
                                // token keeps its text but not its original spacing.
                                vecLines[i] = string.Join(" ", values);
                            }
                        }
                    }
                    // This check is not an else branch, so a line already rewritten above is
                    // checked again against the OUTPUT and INP tests.
                    if (vecLines[i].Contains("OUTPUT"))
                    {
                        // Returning here skips the final write, so a continuation mark on any
                        // OUTPUT line leaves the file on disk untouched, even for dates already
                        // changed in memory.
                        if (vecLines[i].Contains("&"))
                        {
                            return ("SWAN Data file : Do not use continuation lines in front of OUTPUT command");
                        }
                        // Example: in "TABLE 'P1' HEAD 'p.tab' HS OUTPUT t0 30 MIN", the
                        // third-last token t0 becomes the new start date.
                        var valuesOutput = SplitString(vecLines[i]);
                        if (valuesOutput.Count() > 3)
                        {
                            // The third-from-last token of an OUTPUT line is taken as the output
                            // start time. Any line containing "OUTPUT" with more than three tokens
                            // is rewritten this way.
                            valuesOutput[valuesOutput.Count() - 3] = startDate.ToString("yyyyMMdd.HHmmss");
                            vecLines[i] = string.Join(" ", valuesOutput);
                        }
                    }

                    // Set input grid dates
                    if (vecLines[i].Contains("INP"))
                    {
                        // Example: "INPGRID WLEV REG 0 0 0 10 10 100 100 NONSTAT t0 1 HR t1" has
                        // 15 tokens, more than 12, so t0 at the fourth-last and t1 at the last
                        // position are replaced. "CURV" is tested as a whole token, not a
                        // substring.
                        var values = SplitString(vecLines[i]);
                        // An INPGRID line with a NONSTAT part has more tokens than these counts:
                        // 12 for REG and 9 for CURV. Only then are its start and end times, at the
                        // 4th-from-last and last positions, replaced.
                        int nvalues = 12;
                        if (values.Contains("CURV")) nvalues = 9;
                        if (values.Count() > nvalues)
                        {
                            values[values.Count() - 4] = startDate.ToString("yyyyMMdd.HHmmss");
                            values[values.Count() - 1] = endDate.ToString("yyyyMMdd.HHmmss");
                            vecLines[i] = string.Join(" ",values);
                        }
                    }
                }
                // Nothing is written until every line has been processed without an early return.
                File.WriteAllLines(SWANFile, vecLines);

            }
            catch(Exception ex)
            {
                errorMessage = "Error in setting SWAN dates " + ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Points the INIT HOTS command at initialFile. A $INIT HOTS line is reactivated, and the
        /// rewritten line keeps only INIT, HOTS and the new quoted name. Without such a line a new
        /// one is inserted, and the file is then written back.
        /// </summary>
        public static string SetInitialFile(string SWANFile, string initialFile)
        {
            string errorMessage = "";
            try
            {
                string[] vecLines = File.ReadAllLines(SWANFile);

                bool isSetInitialCondition = false;
                for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                {
                    var values = new[] { "" };
                    if (vecLines[i].StartsWith("INIT HOTS") ||
                        vecLines[i].StartsWith("$INIT HOTS"))
                    {
                       
                        if (vecLines[i].StartsWith("$INIT HOTS"))
                        {
                            // Replace drops every $ on the line, not only the leading one.
                            vecLines[i] = vecLines[i].Replace("$", "");
                        }
                        var splittedLine = SplitString(vecLines[i]);
                        // Only the first three tokens (INIT HOTS 'file') are kept, so any later
                        // options on the line are dropped.
                        values = splittedLine.Take(3).ToArray();

                        // A line with only INIT and HOTS and no name is left as it is but still
                        // counts as set, so no new line is inserted for it.
                        if (splittedLine.Count() > 2)
                        {
                            values[2] = "'" + initialFile + "'";
                            vecLines[i] = string.Join(" ", values);
                        }
                        isSetInitialCondition = true;
                    }
                }
                if (!isSetInitialCondition)
                {
                    List<string> vecFile = vecLines.ToList();
                    // The new line goes two lines before the end of the file, which puts it ahead
                    // of the closing commands when the file ends with something like COMPUTE and
                    // STOP. A file with fewer than two lines makes the index negative and throws.
                    vecFile.Insert(vecLines.Count() - 2, "INIT HOTS '" + initialFile + "'");
                    
                    vecLines = vecFile.ToArray();
                }

                File.WriteAllLines(SWANFile, vecLines);

            }
            catch (Exception ex)
            {
                errorMessage = "Error in setting SWAN initial file " + ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Points the HOTFILE command at finalFile in the same way: an active or $-commented
        /// HOTFILE line becomes HOTFILE followed by the quoted name, and any later tokens are
        /// dropped. A HOTFILE line with no name is left unchanged but still counts as set.
        /// </summary>
        public static string SetFinalFile(string SWANFile, string finalFile)
        {
            string errorMessage = "";
            try
            {
                string[] vecLines = File.ReadAllLines(SWANFile);

                bool isSetFinalCondition = false;
                for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                {
                    //replace hotfiles
                    var values = new[] { "" };
                    if (vecLines[i].StartsWith("HOTFILE") || 
                        vecLines[i].StartsWith("$HOTFILE"))
                    {
                        if (vecLines[i].StartsWith("$HOTFILE"))
                        {
                            vecLines[i] = vecLines[i].Replace("$", "");
                        }
                        var splittedLine = SplitString(vecLines[i]);
                        // Take(2) keeps the keyword and the name token only.
                        values = splittedLine.Take(2).ToArray();

                        if (splittedLine.Count() > 1)
                        {
                            values[1] = "'" + finalFile + "'";
                            vecLines[i] = string.Join(" ", values);
                        }
                        
                        isSetFinalCondition = true;
                    }
                }
                if (!isSetFinalCondition)
                {
                    List<string> vecFile = vecLines.ToList();
                    // The added HOTFILE line starts with "$", which SWAN reads as a comment, so it
                    // is written but not active.
                    vecFile.Insert(vecLines.Count() - 2, "$HOTFILE '" + finalFile + "'");

                    vecLines = vecFile.ToArray();
                }

                File.WriteAllLines(SWANFile, vecLines);

            }
            catch (Exception ex)
            {
                errorMessage = "Error in setting SWAN final file " + ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Renames every TABLE and SPEC output file to ..\res\SWAN_ followed by simId and the
        /// file's own extension. The n-th output with a given extension, compared without case,
        /// gets _n added. With simId 7, three .tab tables become SWAN_7.tab, SWAN_7_2.tab and
        /// SWAN_7_3.tab.
        /// </summary>
        public static string SetResultNamesFromSimId(string SWANFile, int simId)
        {
            string errorMessage = "";
            try
            {
                string[] vecLines = File.ReadAllLines(SWANFile);
                var extensions = new List<string>();

                for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                {
                    //replace Tables and Spec definitions
                    if (vecLines[i].StartsWith("TABLE") || vecLines[i].StartsWith("SPEC"))
                    {
                        var fileName = GetFileNameFromLine(vecLines[i], true);
                        // Returning here skips the final write, so one output line without a
                        // quoted name leaves the whole file unchanged.
                        if (string.IsNullOrEmpty(fileName)) return "Output file name format invalid";
                        var extension = Path.GetExtension(fileName);
                        // A later output of an extension already used gets its number, so the two do not share a file.
                        int sameExtension = extensions.Count(x => string.Equals(x, extension, StringComparison.OrdinalIgnoreCase));
                        extensions.Add(extension);
                        vecLines[i] = ReplaceFileNameInLine(vecLines[i], "..\\res\\SWAN_" + simId.ToString() + (sameExtension > 0 ? "_" + (sameExtension + 1) : "") + extension, true);
                    }
                }

                File.WriteAllLines(SWANFile, vecLines);

            }
            catch (Exception ex)
            {
                errorMessage = "Error in setting SWAN results names " + ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Replaces the grid commands of an existing SWAN file with lines made by
        /// ConvertMOHIDBathymToSWAN: COORD, CGRID with its CIRCLE or SECTION tail kept, the bottom
        /// INPGRID and READ, and READ COOR when one is given. A missing COORD line is inserted
        /// after each PROJ line, and a missing READ COOR after each CGRID line. The file must first
        /// pass VerifySWANFileConsistency.
        /// </summary>
        public static string UpdateSWANFileWithBathymety(string SWANFile, string coordTypeLine, string computationalGridLine, string inputGridLine, string readGridLine, string readCoordLine)
        {
            string errorMessage = "";
            try
            {
                errorMessage = VerifySWANFileConsistency(SWANFile);
                if (!String.IsNullOrEmpty(errorMessage)) throw new Exception(errorMessage);

                string[] vecLines = File.ReadAllLines(SWANFile);

                bool isSetCoordLine = false;
                bool isSetCompCoordLines = false;
                // Each line matches at most one branch, tested in this order, so a READ line
                // containing BOT is never treated as a coordinate line.
                for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                {
                    if (vecLines[i].StartsWith("COORD"))
                    {
                        vecLines[i] = coordTypeLine;
                        isSetCoordLine = true;
                    }
                    else if (vecLines[i].StartsWith("CGRID"))
                    {
                        string startSetdb = "";
                        // support CIRCLE and SECTION types
                        if (vecLines[i].Contains("CIR")) startSetdb = vecLines[i].Substring(vecLines[i].LastIndexOf("CIR"));
                        else startSetdb = vecLines[i].Substring(vecLines[i].LastIndexOf("SEC"));

                        vecLines[i] = computationalGridLine + " " + startSetdb;
                    }
                    else if (vecLines[i].StartsWith("INP") && vecLines[i].Contains("BOT"))
                    {
                        vecLines[i] = inputGridLine;

                    }
                    else if (vecLines[i].StartsWith("READ") && vecLines[i].Contains("BOT"))
                    {
                        vecLines[i] = readGridLine;
                    }
                    // check if has other coordinates input
                    else if (!String.IsNullOrEmpty(readCoordLine) && vecLines[i].StartsWith("READ") && vecLines[i].Contains("COOR"))
                    {
                        // Only an existing READ COOR line is replaced, and only when a coordinate
                        // line was supplied, which ConvertMOHIDBathymToSWAN does for non-regular
                        // grids.
                        vecLines[i] = readCoordLine;
                        isSetCompCoordLines = true;
                    }
                }

                // With no PROJ line in the file, the COORD line is not added at all.
                if (!isSetCoordLine)
                {
                    // find PROJ
                    for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                    {
                        if (vecLines[i].StartsWith("PROJ"))
                        {
                            // The loop keeps scanning the grown array, so it meets the inserted
                            // COORD line next, which does not start with PROJ.
                            int position = i + 1;
                            var templist = vecLines.ToList();
                            templist.Insert(position, coordTypeLine);
                            vecLines = templist.ToArray();
                        }
                    }
                }

                if (!isSetCompCoordLines && !String.IsNullOrEmpty(readCoordLine)) {
                    // find CGRID
                    for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                    {
                        // After an insertion the loop reaches the new READ COOR line next; it does
                        // not start with CGRID, so each CGRID line gets one copy.
                        if (vecLines[i].StartsWith("CGRID"))
                        {
                            int position = i + 1;
                            var templist = vecLines.ToList();
                            templist.Insert(position, readCoordLine);
                            vecLines = templist.ToArray();
                        }
                    }
                }

                File.WriteAllLines(SWANFile, vecLines);

            }
            catch (Exception ex)
            {
                errorMessage = "Error in setting SWAN Bathymetry related info " + ex.Message;
            }
            return errorMessage;

        }

        /// <summary>
        /// Points the bottom, water-level and current READ commands at files under relativePath.
        /// The bottom file is B_ plus endDate as yyyyMMddHHmmss with a .txt extension; water level
        /// and current read WL.ini and CV.ini and must be SERIES inputs. Missing water-level or
        /// current inputs are added as copies of the bottom's INPGRID and READ lines, switched to
        /// the new property and given a NONSTAT span. Any early return leaves the file unwritten.
        /// </summary>
        public static string SetSWANCurrentsAndBathymetryNonstationary(string SWANFile, string relativePath, DateTime startDate, DateTime endDate, IList<double> outputTimeHydro, IList<double> outputTimeSed = null)
        {
            // HARDCODED !!!
            // all the time intervals need to be equal 

            string errorMessage = "";
            string[] swanProperties = new string[] { "BOT", "WLEV", "CUR" };
            bool[] hasProperty = new bool[swanProperties.Count()];
            string[] swanPropNames = new string[]{"B_" + endDate.ToString("yyyyMMddHHmmss") + ".txt",
                                                  "WL.ini",
                                                  "CV.ini"};

            string propertyInfoInp = "";
            string propertyInfoRead = "";
            int positionInp = 0;

            try
            {
                string[] vecLines = File.ReadAllLines(SWANFile);
                for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                {
                    for (int j = 0; j < swanProperties.Count(); j++)
                    {
                        string swanProp = swanProperties[j];

                        if (vecLines[i].StartsWith("READ") && vecLines[i].Contains(swanProp))
                        {
                            // bathymetry already exists having the stationary
                            hasProperty[j] = true;
                            // The BOT READ line and the INPGRID line just before it are used as
                            // templates for any WLEV or CUR inputs that are missing.
                            if (j == 0)
                            {
                                // The line before the bottom READ must be its INPGRID because that
                                // pair becomes the template. A READ BOT on the file's first line
                                // makes the index -1, which throws into the catch.
                                if (!vecLines[i-1].StartsWith("INP")) return "INPGRID command needs to be just before a READ command.";
                                propertyInfoInp = vecLines[i - 1];
                                propertyInfoRead = vecLines[i];
                                // The bottom READ line's index is kept because the added inputs
                                // are inserted directly after it.
                                positionInp = i;
                            }

                            // Token 3 is where "READ XXX fac SERIES 'fname' ..." places SERIES, so
                            // only WLEV and CUR lines are tested there.
                            string[] vecReadSwanFile = SplitString(vecLines[i]);

                            // we need to have a nonstationary set , need to have a NONSTAT Keyword
                            if (j > 0 && !vecReadSwanFile[3].Contains("SERI")) return "Property " + swanProp + " is not used in SWAN model as SERIES";
                            
                            // everything around should be ' hence the last [1]
                            vecLines[i] = ReplaceFileNameInLine(vecLines[i], relativePath + "\\" + swanPropNames[j]);

                        }
                    }
                }
                // need to add missing bathym,current,level fields
                if (hasProperty.Where(x => x).Count() == 0) return ("need to have at least \'READ BOT\' keyword in SWAN and this need to be stationary");

                // Missing inputs are added after the BOT READ line, each as an INPGRID line
                // followed by a READ line and then a "$" spacer. Only outputTimeHydro[1] sets
                // their time step, so every series must use that one interval.
                if (hasProperty.Where(x => x).Count() < 3)
                {
                    // Example with only BOT present: after its READ line come "$", the WLEV
                    // INPGRID and READ, "$", the CUR INPGRID and READ, and a final "$".
                    int position = positionInp + 1;
                    var templist = vecLines.ToList();
                    templist.Insert(position, "$");
                    position++;

                    for (int j = 1; j < swanProperties.Count(); j++)
                    {
                        if (!hasProperty[j])
                        {

                            var tempInp = SplitString(propertyInfoInp);
                            // The template READ has its file name swapped before splitting, so the
                            // new line reads relativePath\WL.ini or relativePath\CV.ini.
                            var tempRead = SplitString(ReplaceFileNameInLine(propertyInfoRead, relativePath + "\\" + swanPropNames[j]));

                            tempInp[1] = swanProperties[j];

                            // NONSTAT, start, interval, SEC and end are appended to the last
                            // token, so they join the line when it is rebuilt. An
                            // outputTimeHydro[1] of 3600 gives "... NONSTAT start 3600 SEC end".
                            // The grown token count also lets SetSWANDates later find start and
                            // end at the fourth-last and last positions.
                            tempInp[tempInp.Count()-1] = tempInp[tempInp.Count() - 1] + " NONSTAT " + startDate.ToString("yyyyMMdd.HHmmss") + " " + Convert.ToString(outputTimeHydro[1]) + " SEC " + endDate.ToString("yyyyMMdd.HHmmss");

                            tempRead[1] = swanProperties[j];
                            // Adding SERIES to the fac token makes the joined READ line follow the
                            // "READ XXX fac SERIES 'fname' ..." form that
                            // VerifySWANFileConsistency accepts.
                            tempRead[2] = tempRead[2] + " SERIES ";

                            //insert inp into file
                            templist.Insert(position, String.Join(" ", tempInp));
                            position++;
                            //insert read into file
                            templist.Insert(position, String.Join(" ", tempRead));
                            position++;
                            templist.Insert(position, "$");
                            position++;
                        }
                    }
                    vecLines = templist.ToArray();
                }
                File.WriteAllLines(SWANFile, vecLines);

            }
            catch (Exception ex)
            {
                errorMessage = "Error in setting SWAN nonstationary input " + ex.Message;
            }
            return errorMessage;

        }

        /// <summary>
        /// Stationary counterpart: every input, bottom included, is pointed at a file stamped with
        /// date (B_, WL_ or CV_ plus yyyyMMddHHmmss and .txt), and any SERIES input is refused.
        /// Missing water-level or current inputs are copied from the bottom's INPGRID and READ
        /// lines without a time span.
        /// </summary>
        public static string SetSWANCurrentsAndBathymetryStationary(string SWANFile, string relativePath, DateTime date)
        {
            string errorMessage = "";
            string[] swanProperties = new string[] { "BOT", "WLEV", "CUR" };
            bool[] hasProperty = new bool[swanProperties.Count()];
            string[] swanPropNames = new string[]{"B_" + date.ToString("yyyyMMddHHmmss") + ".txt",
                                                  "WL_" + date.ToString("yyyyMMddHHmmss") + ".txt",
                                                  "CV_" + date.ToString("yyyyMMddHHmmss") + ".txt"};

            string propertyInfoInp = "";
            string propertyInfoRead = "";
            int positionInp = 0;

            try
            {
                string[] vecLines = File.ReadAllLines(SWANFile);
                for (int i = 0; i <= vecLines.GetUpperBound(0); i++)
                {
                    for (int j = 0; j < swanProperties.Count(); j++)
                    {
                        string swanProp = swanProperties[j];

                        if (vecLines[i].StartsWith("READ") && vecLines[i].Contains(swanProp))
                        {
                            // bathymetry already exists having the stationary
                            hasProperty[j] = true;
                            if (j == 0)
                            {
                                if (!vecLines[i - 1].StartsWith("INP")) return "INPGRID command needs to be just before a READ command.";
                                propertyInfoInp = vecLines[i - 1];
                                propertyInfoRead = vecLines[i];
                                positionInp = i;
                            }
                            // Here SERIES at token 3 is refused on every matched READ line, the
                            // bottom one included.
                            string[] vecReadSwanFile = SplitString(vecLines[i]);

                            // we can not have a nonstationary set, we need to link it to new files
                            if (vecReadSwanFile[3].Contains("SERI")) return "Property " + swanProp + " can not be used in SWAN model as SERIES or NONSTAT";

                            // everything around should be ' hence the last [1]
                            vecLines[i] = ReplaceFileNameInLine(vecLines[i], relativePath + "\\" + swanPropNames[j]);
                        }
                    }
                }

                // check if BOT exists
                // need to add missing bathym,current,level fields
                if (hasProperty.Where(x => x).Count() == 0) return ("need to have at least \'READ BOT\' keyword in SWAN and this need to be stationary");

                // Added inputs use the same "$", INPGRID, READ, "$" layout as the nonstationary
                // method, but with no NONSTAT part or SERIES keyword.
                if (hasProperty.Where(x => x).Count() < 3)
                {
                    int position = positionInp + 1;
                    var templistInit = vecLines.ToList();
                    templistInit.Insert(position, "$");
                    position++;

                    for (int j = 1; j < swanProperties.Count(); j++)
                    {
                        if (!hasProperty[j])
                        {
                            var tempInp = SplitString(propertyInfoInp);
                            var tempRead = SplitString(ReplaceFileNameInLine(propertyInfoRead, relativePath + "\\" + swanPropNames[j]));

                            tempInp[1] = swanProperties[j];
                            tempRead[1] = swanProperties[j];
                            templistInit.Insert(position, String.Join(" ", tempInp));
                            position++;
                            templistInit.Insert(position, String.Join(" ", tempRead));
                            position++;
                            templistInit.Insert(position, "$");
                            position++;
                        }
                    }
                    vecLines = templistInit.ToArray();
                }
                File.WriteAllLines(SWANFile, vecLines);

            }
            catch (Exception ex)
            {
                errorMessage = "Error in setting SWAN stationary input " + ex.Message;
            }
            return errorMessage;

        }

        #endregion

        #region Post Processing

        /// <summary>
        /// Runs the conversions after a SWAN run. It verifies the file, reads the run span and the
        /// list of outputs, and builds Bathymetry.dat in workingDir when any COMPGRID table exists.
        /// It then converts each table to HDF5 and, only if no error has come before, each point
        /// table to a time series. Preparation errors stop everything; conversion errors are
        /// collected into the returned message.
        /// </summary>
        public static string ExecutePostProcessing(string workingDir, int simId, string SWANDataFile, string hdfOutputFolder, string simHDFFile, string tsOutputFolder, string appendToFileNames = null)
        {
            string errorMessage = "";
            string outputBathymetry = string.Empty;

            DateTime startDate = DateTime.Now;
            DateTime endDate = DateTime.Now.AddDays(1);

            IList<string> hdfFilesToProcess = new List<string>();
            IList<string> tsFilesToProcess = new List<string>();
            // arrays of arrays        
            List<List<double>> outputTimes = new List<List<double>>();
            List<List<string>> outputProperties = new List<List<string>>();

            try
            {
                //1. Verify SWAN file
                errorMessage = VerifySWANFileConsistency(SWANDataFile);
                if (!string.IsNullOrEmpty(errorMessage)) throw new Exception(errorMessage);

                //2. Get time of run
                errorMessage = GetSWANRunTime(SWANDataFile, out startDate, out endDate);
                if (!string.IsNullOrEmpty(errorMessage)) throw new Exception(errorMessage);

                //3. Get output properties and time for properties & Get hdf file that will be create
                errorMessage = GetSWANOutput(SWANDataFile, workingDir, out outputTimes, out outputProperties, out hdfFilesToProcess, out tsFilesToProcess);
                if (!string.IsNullOrEmpty(errorMessage)) throw new Exception(errorMessage);

                if (hdfFilesToProcess.Count() > 0)
                {
                    //4.1. Generate desired Bathymetry with SWAN File bath grid
                    outputBathymetry = Path.Combine(workingDir, "Bathymetry.dat");
                    // This result is not checked here; the IsNullOrEmpty test below sees it and
                    // skips every conversion.
                    errorMessage = ConstructSWANDummyBathymetry(SWANDataFile, outputBathymetry, workingDir);
                }
            }
            catch (Exception ex)
            {
                errorMessage = "Error preparing SWAN post processing. \n" + ex.Message;
            }

            if (String.IsNullOrEmpty(errorMessage))
            {
                // 4 Execute post ConvertToHDF5
                //1. prepare MOHID
                if (hdfFilesToProcess.Any())
                {
                    for (int i = 0; i < hdfFilesToProcess.Count(); i++)
                    {
                        string outputFile = hdfFilesToProcess[i];
                        // Index i links each table to its own times and properties, because
                        // GetSWANOutput adds all three in step.
                        var times = outputTimes[i];
                        var properties = outputProperties[i];
                        // Every table shares the run span, bathymetry, folders and suffix; only
                        // its times, with the interval at index 1, and its properties differ.
                        string fileError = ConvertSWANResultsToMOHIDHDF(new SWANToMOHIDConfig(outputFile, simHDFFile, hdfOutputFolder, outputBathymetry, startDate, endDate, times, properties, appendToFileNames));

                        // The loop goes on after an error; each file's error is added to the
                        // message, so a later file that converts does not clear it.
                        if (!String.IsNullOrEmpty(fileError)) errorMessage += "Error Converting SWAN to HDF results \n" + fileError;
                    }

                }

                //2. convert TS tables
                if (String.IsNullOrEmpty(errorMessage) && tsFilesToProcess.Any())
                {
                    // Time series are converted only when every HDF5 conversion succeeded.
                    foreach (var outputTS in tsFilesToProcess)
                    {
                        string fileError = ConvertSWANResultsToMOHIDTS(outputTS, tsOutputFolder, appendToFileNames);

                        if (!String.IsNullOrEmpty(fileError)) errorMessage += "Error Converting SWAN TimeSeries results \n" + fileError;
                    }
                }
            }
            return errorMessage;
        }

        /// <summary>
        /// Builds the grid file that the HDF5 converter needs. When the bottom grid and the
        /// computational grid have the same node counts, the SWAN bottom file itself is converted
        /// with ConvertSWANBathymToMOHID. Otherwise a grid is built from the CGRID line alone,
        /// regular or curvilinear, and saved through GridData with 0 in place of the -99 used for
        /// real bathymetry.
        /// </summary>
        private static string ConstructSWANDummyBathymetry(string sWANDataFile, string bathymetry, string workingDir)
        {
            string errorMessage = "";
            try
            {
                // see bathymetry
                int iubBath, jubBath;
                errorMessage = GetSWANBathymetryDims(sWANDataFile, out iubBath, out jubBath);
                if (!String.IsNullOrEmpty(errorMessage)) throw new Exception(errorMessage);

                //see grid
                int iub, jub;
                errorMessage = GetSWANComputationalGridDims(sWANDataFile, out iub, out jub);
                if (!String.IsNullOrEmpty(errorMessage)) throw new Exception(errorMessage);

                //if grid dimensions are the same, construct by try to read as mohid
                if (iubBath == iub && jubBath == jub)
                {
                    // Example: INPGRID with 99 by 49 meshes and CGRID with 99 by 49 meshes both
                    // give 100 by 50 nodes, so the bottom file is read as real bathymetry.
                    string swanInpGridLine = "", swanReadInpLine = "";
                    
                    errorMessage = GetSWANBathLines(sWANDataFile, out swanInpGridLine, out swanReadInpLine);
                    if (!String.IsNullOrEmpty(errorMessage)) throw new Exception(errorMessage);

                    var fileNameInSWAN = GetFileNameFromLine(swanReadInpLine,true);
                    if (string.IsNullOrEmpty(fileNameInSWAN)) return "Bathymetry file name format invalid";
                    
                    string gdInputFile = fileNameInSWAN;
                    // relative path, need to add the last path from current file
                    if (!Path.IsPathRooted(fileNameInSWAN))
                        gdInputFile = Path.Combine(workingDir, fileNameInSWAN);

                    errorMessage = ConvertSWANBathymToMOHID(gdInputFile, sWANDataFile, bathymetry);
                    if (!String.IsNullOrEmpty(errorMessage)) throw new Exception(errorMessage);
                }
                //not same dimensions need to test computational file 
                else
                { 
                    int column = 4;
                    string swanCompGridLine, swanReadCompGridLine;

                    // column becomes 5 unless COORD is spherical, the same choice
                    // ConvertSWANBathymToMOHID makes.
                    var isMetric = GetSWANMetric(sWANDataFile);
                    if (isMetric) column = 5;

                    // The returned message is not used; an empty grid line is the only failure
                    // tested here.
                    GetSWANCompGridLines(sWANDataFile, out swanCompGridLine, out swanReadCompGridLine);
                    if (string.IsNullOrEmpty(swanCompGridLine)) throw new Exception("Could not find computational grid command");
                    string[] swanCompGridSplit = SplitString(swanCompGridLine);

                    int val = 0;
                    // Without REG or CURV, the REG layout is assumed with every index one position
                    // earlier.
                    if (!swanCompGridSplit[1].StartsWith("REG") && !swanCompGridSplit[1].StartsWith("CURV"))
                    {
                        val = -1;
                    }

                    CalviNor.Shared.Domain.Grid gridData = null;

                    if (val == -1 || swanCompGridSplit[1].StartsWith("REG"))
                    {
                        double origin_x = Convert.ToDouble(swanCompGridSplit[2+val]);
                        double origin_y = Convert.ToDouble(swanCompGridSplit[3+val]);
                        double orientation = Convert.ToDouble(swanCompGridSplit[4+val]);
                        double spans_x = Convert.ToDouble(swanCompGridSplit[5+val]);
                        double spans_y = Convert.ToDouble(swanCompGridSplit[6+val]);
                        // Unlike the INPGRID parsing, these mesh counts are parsed straight as
                        // whole numbers, so a value such as "99." fails to convert.
                        int nSize = Convert.ToInt16(swanCompGridSplit[7+val])+1;
                        int mSize = Convert.ToInt16(swanCompGridSplit[8+val])+1;

                        // add 1. -> number of columns = number of delta x spans +1
                        double xOffset = spans_x / (nSize - 1);
                        double yOffset = spans_y / (mSize - 1);

                        gridData = CalviNor.Shared.Domain.Grid.BuildConstantGrid(origin_x, origin_y, orientation, xOffset, yOffset, nSize, mSize, column);
                    }
                    else if (swanCompGridSplit[1].StartsWith("CURV"))
                    {
                        //CGRID CURV [mx1] [mxinp] [my1] [myinp] CIR[EC] [mdc] [flo] [fhi] [msc]
                        //CGRID CURV <mx1> <mxinp> <my1> <myinp> SECTION <mdc> <thq1> <thq2> [msc]        

                        int nSize = Convert.ToInt16(swanCompGridSplit[2]) + 1;
                        int mSize = Convert.ToInt16(swanCompGridSplit[3]) + 1;

                        // read XP and YP files
                        if (!swanReadCompGridLine.StartsWith("READ")) return "In case of curvilinear grid READ COOR needs to be jst after CGRID command";

                        var fileNameInSWAN = GetFileNameFromLine(swanReadCompGridLine, true);
                        if (string.IsNullOrEmpty(fileNameInSWAN)) return "Grid coordinates file name format invalid";

                        string[] swanReadCompSplit = SplitString(swanReadCompGridLine);

                        // A nonzero nhedvec is refused here too, since the X/Y block split in
                        // CreateSWANGridFromCoordinateFile depends on the line count.
                        if (Convert.ToInt16(swanReadCompSplit[swanReadCompSplit.Count() - 2]) > 0)
                        {
                            throw new Exception("Not allowed comments between components in coordinates file (CURV grid definition)");
                        }

                        //header lines and idla of the coordinates file
                        int coordsFileLine = Convert.ToInt16(swanReadCompSplit[swanReadCompSplit.Count() - 3]);
                        int idla = Convert.ToInt16(swanReadCompSplit[swanReadCompSplit.Count() - 4]);

                        if (idla == 1 || idla == 3)
                        {
                            // The coordinate name is joined straight to workingDir; Path.Combine
                            // returns it unchanged when it is rooted.
                            errorMessage = CreateSWANGridFromCoordinateFile(File.ReadAllLines(Path.Combine(workingDir, fileNameInSWAN)).Skip(coordsFileLine).ToArray(), mSize, nSize, idla, column, ref gridData);
                            if (!String.IsNullOrEmpty(errorMessage))
                                throw new Exception(errorMessage);
                        }
                        else
                        {
                            throw new Exception("For now only process type 1 and 3 of parameter idla");
                        }
                    }
                    GridData gdData = new GridData(gridData, 0);
                    gdData.SaveAs(bathymetry);
                }
                
            }
            catch (Exception ex)
            {
                errorMessage = "Error in constructing SWAN dummy bathymetry " + ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Builds a variable grid from SWAN coordinate lines holding an X block followed by a Y
        /// block, one line per grid row. idla 1 puts the first line of each block in the top row,
        /// and idla 3 puts it in row 0. The filled coordsX and coordsY go to Grid.BuildVariableGrid
        /// with coordTip. On any error outputGrid is set to null and the message returned.
        /// </summary>
        private static string CreateSWANGridFromCoordinateFile(string[] swanCoord, int iub, int jub, int idla, int coordTip, ref CalviNor.Shared.Domain.Grid outputGrid)
        {
            string errorMessage = "";
            //we are constructing top left
            try
            {
                // Arrays are iub rows by jub columns; a line with more than jub values, or a row
                // index outside 0 to iub-1, throws into the catch.
                double[,] coordsX = new double[iub, jub];
                double[,] coordsY = new double[iub, jub];
                
                // The first coordinate line must carry exactly jub values, one full grid row,
                // because each line is written straight into one row.
                if(SplitString(swanCoord[0]).Count() != jub)
                {
                    throw new Exception("Only options to input coordinate file are idla 1 or idla 3 where every line contains the complete model row cells. ");
                }

                bool xblock = true;

                if (idla == 1)
                {
                    int iIndex = iub - 1;
                    // Blank lines are skipped but still counted in j and in the line total, so
                    // they move both the block split and the row positions.
                    for (int j = 0; j < swanCoord.Count(); j++)
                    {

                        if (swanCoord[j].Length > 0)
                        {
                            string[] vecLine = SplitString(swanCoord[j]);
                            
                            // The file holds two blocks of equal length: the first half of the
                            // lines holds X and the second half holds Y. With 10 data lines, lines
                            // 0-4 are X and lines 5-9 are Y.
                            if (j <= swanCoord.Count() / 2 - 1)
                            {
                                // With idla 1 the first line is the top row, so line 0 maps to row
                                // iub-1. With iub 5, line 0 goes to row 4 and line 4 goes to row
                                // 0.
                                iIndex = (iub - 1) - j;
                                xblock = true;
                            }
                            else
                            {
                                // For the Y block, counting back from the last line fills rows
                                // bottom-up. With 10 lines, line 5 goes to row 4 and line 9 goes
                                // to row 0.
                                iIndex = swanCoord.Count() - 1 - j;
                                xblock = false;
                            }

                            // SWAN feeding is clockwise, from Top Right Corner, with 1st block the X coordinates.
                            for (int n = 0; n < vecLine.Count(); n++)
                            {
                                if (xblock)
                                {
                                    coordsX[iIndex, n] = Convert.ToDouble(vecLine[n]);
                                }
                                else
                                {
                                    coordsY[iIndex, n] = Convert.ToDouble(vecLine[n]);

                                }
                            }
                        }
                    }
                }
                else
                {
                    // construct from bottom left 
                    int iIndex = 0;
                    for (int j = 0; j < swanCoord.Count(); j++)
                    {
                        if (swanCoord[j].Length > 0)
                        {
                            string[] vecLine = SplitString(swanCoord[j]);

                            if (j <= swanCoord.Count() / 2 - 1)
                            {
                                iIndex = j;
                                xblock = true;
                            }
                            else
                            {
                                // With idla 3 the Y block starts after iub X lines, so subtracting
                                // iub gives the row. This matches the halving above only when the
                                // line count is exactly 2*iub and no lines are blank.
                                iIndex = j - iub;
                                xblock = false;
                            }

                            // SWAN feeding is clockwise, from Top Right Corner, with 1st block the X coordinates.
                            for (int n = 0; n < vecLine.Count(); n++)
                            {
                                if (xblock)
                                {
                                    coordsX[iIndex, n] = Convert.ToDouble(vecLine[n]);
                                }
                                else
                                {
                                    coordsY[iIndex, n] = Convert.ToDouble(vecLine[n]);
                                }
                            }
                        }
                    }
                }

                // coordTip is passed on unchanged; callers supply the 4-or-5 value chosen from the
                // COORD line.
                outputGrid = CalviNor.Shared.Domain.Grid.BuildVariableGrid(coordsX, coordsY, coordTip);

            }
            catch (Exception ex)
            {
                // After any failure the caller's grid reference is null, not a partly filled grid.
                outputGrid = null;
                return "Create Grid from SWAN coordinate file " + ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Gives node counts from the CGRID line: jub is mxc+1 and iub is myc+1. REG uses tokens 7
        /// and 8, or 6 and 7 when REG is left out, and CURV uses tokens 2 and 3. A file without
        /// CGRID becomes a message through the throw below.
        /// </summary>
        private static string GetSWANComputationalGridDims(string sWANDataFile, out int iub, out int jub)
        {
            //rows ([ncomp]-1) == (myinp/CIRC) == iub - 1;
            //cols ([mcomp]-1) == (msc) == jub - 1;
            string errorMessage = "";
            iub = 0;
            jub = 0;
            try
            {
                string swanCompGridLine = "", swanReadCompGridLine = "";
                GetSWANCompGridLines(sWANDataFile, out swanCompGridLine, out swanReadCompGridLine);
                if (string.IsNullOrEmpty(swanCompGridLine)) throw new Exception("Could not find computational grid command");
                string[] cgrid = SplitString(swanCompGridLine);

                int val = 0;
                if (!cgrid[1].StartsWith("REG") && !cgrid[1].StartsWith("CURV"))
                {
                    val = -1;
                }
                
                if (val==-1 || cgrid[1].StartsWith("REG"))
                {
                    //CGRID [REG] [xpc] [ypc] [alpc] [xlenc] [ylenc] [mxc] [myc] CIRCLE [msc] [flo] [fhi] [mdc]
                    //CGRID [REG] [xpc] [ypc] [alpc] [xlenc] [ylenc] [mxc] [myc] SECTION [mdc] [dirbeg] [dirend] [msc]
                    jub = Convert.ToInt16(cgrid[7 + val]) + 1;
                    // Example: "CGRID REG 0 0 0 1000 500 10 5 CIRCLE 36" gives jub 11 and iub 6.
                    iub = Convert.ToInt16(cgrid[8 + val]) + 1;
                }
                else if (cgrid[1].StartsWith("CURV"))
                {
                    //CGRID CURV [mx1] [mxinp] [my1] [myinp] CIR[EC] [mdc] [flo] [fhi] [msc]
                    //CGRID CURV <mx1> <mxinp> <my1> <myinp> SECTION <mdc> <thq1> <thq2> [msc]        
                    jub = Convert.ToInt16(cgrid[2]) + 1;
                    iub = Convert.ToInt16(cgrid[3]) + 1;
                    
                }
            }
            catch (Exception ex)
            {
                errorMessage = "Error in getting SWAN computational grid dimensions " + ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Node counts of the bottom input grid. For a regular grid they are mxinp+1 and myinp+1
        /// from INPGRID. For CURV the counts come from the CGRID CURV line, after checking that its
        /// READ COOR line names a file.
        /// </summary>
        public static string GetSWANBathymetryDims(string sWANDataFile, out int iub, out int jub)
        {
            //rows (myinp) == iub - 1;
            //cols (mxinp) == jub - 1;
            string errorMessage = "";
            iub = 0;
            jub = 0;
            try
            {
                string swanInpGridLine = "", swanReadInpLine = "";
                errorMessage = GetSWANBathLines(sWANDataFile, out swanInpGridLine, out swanReadInpLine);
                if (!String.IsNullOrEmpty(errorMessage)) throw new Exception(errorMessage);

                bool Sferic = true;
                //Curvilinear grid
                if (swanInpGridLine.Contains("CURV"))
                {
                    Sferic = false;
                }
                //Unstructured grid (not allowed)
                else if (swanInpGridLine.Contains("UNSTRUC"))
                {
                    throw new Exception("Only REG or CURV grids allowed.");
                }

                if (Sferic)
                {
                    //INPGRID BOTTOM [REG] [xpinp] [ypinp] [alpinp] [mxinp] [myinp] [dxinp] [dyinp]
                    string[] cgrid = SplitString(swanInpGridLine);

                    int val = 0;
                    if (!swanInpGridLine.Contains("REG"))
                    {
                        val = -1;
                    }

                    // Example: "INPGRID BOTTOM REG 0 0 0 99 49 10 10" gives jub 100 and iub 50.
                    jub = Convert.ToInt16(Convert.ToDouble(cgrid[6 + val])) + 1;
                    iub = Convert.ToInt16(Convert.ToDouble(cgrid[7 + val])) + 1;
                }

                else
                {
                    //CGRID CURV [mx1] [mxinp] [my1] [myinp] CIR[EC] [mdc] [flo] [fhi] [msc]
                    //CGRID CURV <mx1> <mxinp> <my1> <myinp> SECTION <mdc> <thq1> <thq2> [msc] 

                    string swanCompGridLine = "", swanReadCompGridLine = "";
                    errorMessage = GetSWANCompGridLines(sWANDataFile, out swanCompGridLine, out swanReadCompGridLine);
                    if (!String.IsNullOrEmpty(errorMessage)) throw new Exception(errorMessage);

                    // Returns directly, so this message has no "Error in gettting" prefix.
                    if (String.IsNullOrEmpty(GetFileNameFromLine(swanReadCompGridLine, true))) return "Grid coordinates file name format invalid";

                    //2 is column related to X, 3 to Y
                    string[] cgridSplits = SplitString(swanCompGridLine);

                    jub = Convert.ToInt16(Convert.ToDouble(cgridSplits[2])) + 1;
                    iub = Convert.ToInt16(Convert.ToDouble(cgridSplits[3])) + 1;
                }

            }
            catch(Exception ex)
            {
                errorMessage = "Error in gettting SWAN bathymetry grid dimensions" + ex.Message;
            }
            return errorMessage;
        }

        private static bool GetSWANMetric(string sWANDataFile)
        {
            // Returns true unless a COORD line starts with SPHE; a file that cannot be read also
            // gives true.
            bool isMetric = true;
            try
            {
                string[] vecLines = File.ReadAllLines(sWANDataFile);
                for (int j = 0; j <= vecLines.GetUpperBound(0); j++)
                {
                    //COORD [long/lat] [cf] [ws] [anglesetng] [transpgr]
                    if (vecLines[j].StartsWith("COORD"))
                    {
                        // Only token 1 is tested, so "COORD SPHE" and "COORD SPHERICAL" both make
                        // the result false, while "COORD CART" or any other token keeps it true.
                        var coordSplit = SplitString(vecLines[j]);
                        if (coordSplit[1].StartsWith("SPHE")) return false;
                    }

                }
            }
            catch (Exception)
            {
            }
            return isMetric;
        }

        #endregion

        /// <summary>
        /// Checks the SWAN file against the fixed command layouts that the other methods read by
        /// position, and returns the first problem found as a message. It covers CGRID type and its
        /// READ COOR line, the READ after each INP line, continuation marks on OUTPUT and COMPGRID
        /// TABLE lines, POINTS read from FILE, and spaces inside quoted names on lines other than
        /// READ and $ comments.
        /// </summary>
        public static string VerifySWANFileConsistency(string SWANFile)
        {
            //Verify CURV file Type
            string errorMessage = "";
            try
            {
                string[] vecLines = File.ReadAllLines(SWANFile);
                for (int j = 0; j <= vecLines.GetUpperBound(0); j++)
                {
                    if (vecLines[j].StartsWith("CGRID"))
                    {
                        string[] splits = SplitString(vecLines[j]);
                        if (splits[1].StartsWith("UNSTRUC")) return "SWAN File Verification : CGRID command can only have REG or CURV options";
                        else if (splits[1].StartsWith("CURV"))
                        {
                            //Check for read
                            if (!vecLines[j + 1].StartsWith("READ")) return "SWAN File Verification : CGRID REG command need to have READ in next line (coordinate file)";

                            // The quoted name is replaced with a single token so that splitting by
                            // spaces gives fixed positions: index 6 is nhedvec and index 7 is the
                            // format.
                            string[] splits2 = SplitString(ReplaceFileNameInLine(vecLines[j + 1], "NoSpaceName", true));
                            // A READ COOR line with fewer than 8 tokens throws on index 7, and the
                            // catch reports it.
                            if(!splits2[7].Contains("FRE")) return "SWAN File Verification : READ COOR command need to have FREE format";
                            if (splits2[6] != "0") return "SWAN File Verification : READ COOR command needs [nhedvec] == 0 (coordinate file can not have headers in between components)";
                            
                        }
                        
                    }
                    // Each line starting with INP must be followed by a READ whose token count is
                    // checked with the name replaced, so spaces inside the name do not add tokens.
                    // An INP line that is the file's last line throws into the catch.
                    if (vecLines[j].StartsWith("INP"))
                    {
                        if (!vecLines[j+1].StartsWith("READ")) return "SWAN File Verification : INPGRID command need to have READ in next line";
                        string[] splits2 = SplitString(ReplaceFileNameInLine(vecLines[j + 1], "NoSpaceName", true));
                        var columns2 = splits2;

                        // Without SERIES the READ line must have 7 tokens: READ, XXX, fac,
                        // 'fname', idla, nhedf, FREE.
                        if (!vecLines[j + 1].Contains("SERI") && columns2.Count() != 7) return "SWAN File Verification : READ command without SERIES need to have 7 components\n READinp XXX [fac] ’fname’ [idla] [nhedf] FREE";
                        if (vecLines[j + 1].Contains("SERI") && columns2.Count() != 8) return "SWAN File Verification : READ command with SERIES need to have 8 components\n READinp XXX [fac] SERIes ’fname’ [idla] [nhedf] FREE";
                        // The last token must be exactly FREE, a stricter test than the FRE prefix
                        // that GetSWANBathLines accepts.
                        if (columns2[columns2.Count()-1] != "FREE") return "SWAN File Verification : READ XXX command need to have FREE format";
                    }
                    // The $ test matters only here: the TABLE and POINTS tests below use
                    // StartsWith, which already excludes commented lines.
                    if (!vecLines[j].StartsWith("$") && vecLines[j].Contains("OUTPUT") && vecLines[j].Contains("&"))
                    {
                        return ("SWAN File Verification : Do not use continuation lines in front of OUTPUT command");
                    }
                    if (vecLines[j].StartsWith("TABLE"))
                    {
                        var splits = SplitString(vecLines[j]);
                        if (splits[1].Contains("'COMPGRID'") && splits[splits.Length - 1].StartsWith("&"))
                        {
                            return ("SWAN File Verification : Do not use continuation lines in COMPGRID outputs");
                        }
                    }
                    if (vecLines[j].StartsWith("POIN") && vecLines[j].Contains("FILE"))
                    {
                        return ("SWAN File Verification : Not yet available to use FILE for POINts definition.");
                    }
                    // if value has spaces inside needs to give error

                    // if filename (a READ command's file is read whole between its quotes, so it
                    // may have spaces, as the project's General Data folder has)
                    if (!vecLines[j].StartsWith("$") && !vecLines[j].StartsWith("READ") && (vecLines[j].Contains("'")))
                    {
                        // Only the last quoted value on a line is checked for spaces.
                        var fileNameInSWAN = GetFileNameFromLine(vecLines[j], true);

                        if (!String.IsNullOrEmpty(fileNameInSWAN))
                        {
                            if (fileNameInSWAN.Contains(" "))
                                return "SWAN File Verification : Dont use spaces in filenames or any parameter between ' '.";
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                errorMessage = "Error in verifying SWAN consistency " + ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Every fixed token position used in this class comes from this split. An empty or blank
        /// line gives one empty token, not an empty array.
        /// </summary>
        private static string[] SplitString(string stringToSplit)
        {
            // Runs of two or more spaces are collapsed to one, but tabs and single spaces are kept
            // as they are, so a line with tab separators does not split as expected.
            return Regex.Replace(stringToSplit, @"\s{2,}", " ").Trim().Split(' ');
        }


    }
}
