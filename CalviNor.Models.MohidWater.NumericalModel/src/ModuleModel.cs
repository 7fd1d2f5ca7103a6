/*
 * Holds a run's start and end times, time-step settings and on/off switches, and moves them to and
 * from a keyword file through EnterData. The constructor supplies defaults. ReadFromFile
 * overwrites only the properties whose keys it finds, so an instance keeps its defaults for
 * anything the file lacks. WriteToFile saves the values back. Both methods return an exception's
 * message, or an empty string when nothing was thrown.
 */
using CalviNor.Utils;
using System;
using System.IO;
namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    public class ModuleModel
    {
        
        #region
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool VariableDt { get; set; }
        public double Dt { get; set; }
        public double MaxDt { get; set; }
        public int GmtReference { get; set; }
        public double DtPredicitionInterval { get; set; }
        public bool Lagrangian { get; set; }
        public bool Waves { get; set; }
        public bool Backtracking { get; set; }
        public bool StopOnBathymetryChanged { get; set; }
        #endregion
        public ModuleModel()
        {
            
            // Both times start at DateTime.MinValue until a file supplies START and END.
            Start = new DateTime();
            End = new DateTime();
            VariableDt = false;
            Dt = 15;
            MaxDt = 60;
            GmtReference = 0;
            DtPredicitionInterval = 60;
            Lagrangian = false;
            Backtracking = false;
            Waves = false;
            // This is the only switch that defaults to true, which is why WriteToFile saves it
            // only when it is false.
            StopOnBathymetryChanged = true;
            
        }
        public string ReadFromFile(string fileName)
        {
            string error = "";
            try
            {
                using (EnterData ed = new EnterData(fileName, FileAccess.Read, true))
                {
                    DateTime tempDateTime = new DateTime();
                    bool tempBool = false;
                    int tempInt = 0;
                    double tempDouble = 0;
                    System.Collections.Generic.List<double> tempDoubleList = new System.Collections.Generic.List<double>();
                    // Each key is applied only when GetData returns true, so a key absent from the
                    // file leaves the property as it was.
                    if (ed.GetData("START", ref tempDateTime)) Start = tempDateTime;
                    if (ed.GetData("END", ref tempDateTime)) End = tempDateTime;
                    if (ed.GetData("VARIABLEDT", ref tempBool)) VariableDt = tempBool;
                    if (ed.GetData("LAGRANGIAN", ref tempBool)) Lagrangian = tempBool;
                    if (ed.GetData("WAVES", ref tempBool)) Waves = tempBool;
                    if (ed.GetData("BACKTRACKING", ref tempBool)) Backtracking = tempBool;
                    if (ed.GetData("STOP_ON_BATHYMETRY_CHANGE", ref tempBool)) StopOnBathymetryChanged = tempBool;
                    // The value is read as an int; WriteToFile casts it to double before saving
                    // it.
                    if (ed.GetData("GMTREFERENCE", ref tempInt)) GmtReference = tempInt;
                    if (ed.GetData("DT", ref tempDouble)) Dt = tempDouble;
                    if (ed.GetData("MAXDT", ref tempDouble)) MaxDt = tempDouble;
                    if (ed.GetData("DT_PREDICTION_INTERVAL", ref tempDouble)) DtPredicitionInterval = tempDouble;
                }
            }
            catch (Exception ex)
            {
                // Properties set before a failure keep their new values.
                error = ex.Message;
            }
            return error;
        }
        public string WriteToFile(string fileName)
        {
            string error = "";
            try
            {
                using (EnterData ed = new EnterData(fileName, FileAccess.Write, true))
                {
                    ed.SetData("START", Start);
                    ed.SetData("END", End);
                    ed.SetData("VARIABLEDT", VariableDt);
                    ed.SetData("DT", Dt);
                    ed.SetData("MAXDT", MaxDt);
                    ed.SetData("GMTREFERENCE", (double)GmtReference);
                    ed.SetData("DT_PREDICTION_INTERVAL", DtPredicitionInterval);
                    // These switches are saved only when they differ from the constructor
                    // defaults. A file saved with all defaults therefore lacks these four keys,
                    // and reading it into a new instance gives the same values back.
                    if (Lagrangian) ed.SetData("LAGRANGIAN", Lagrangian);
                    if (Waves) ed.SetData("WAVES", Waves);
                    if (Backtracking) ed.SetData("BACKTRACKING", Backtracking);
                    if (!StopOnBathymetryChanged) ed.SetData("STOP_ON_BATHYMETRY_CHANGE", StopOnBathymetryChanged);
                    // Save is called once, after every key has been set.
                    ed.Save();
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            return error;
        }
    }
}
