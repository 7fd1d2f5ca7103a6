/*
 * Holds turbulence and viscosity settings and saves or loads them as keys through EnterData.
 * Setting a turbulence model name turns on a group of mixed-layer keys in WriteToFile; with
 * ModTurb empty, that group is left out. The constructor's flag fills a preset with a turbulence
 * equation and mixed-layer values. Without the flag, the viscosities and mixed-layer fields keep
 * the C# defaults of zero and false.
 */
using CalviNor.Utils;
using System;
using System.Collections.Generic;
using System.IO;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    public class ModuleTurbulence
    {
 
        #region Base Parameters
        public double ViscosityH { get; set; }
        public double ViscosityV { get; set; }
        public string ModTurb { get; set; }
        public bool Mld { get; set; }
        public bool MldBottom { get; set; }
        public double TkeMld { get; set; }
        public double RichMld { get; set; }
        public double ConstMixingLengthHorizontal { get; set; }
        public bool Continuous { get; set; }
        public IList<double> OutputTime { get; set; }
        #endregion

        #region Constructor
        public ModuleTurbulence(bool setDefaultTurbulence = false)
        {
            
            ModTurb = "";
            Continuous = false;
            OutputTime = new List<double> { 0, 3600 };
            // The value -1 keeps CONST_MIXING_LENGTH_HORIZONTAL out of saved files, since
            // WriteToFile writes it only when it is positive.
            ConstMixingLengthHorizontal = -1;

            if(setDefaultTurbulence)
            {
                //GENERAL
                ViscosityH = 20;
                ViscosityV = 0;
                ModTurb = "turbulence_equation";
                Mld = true;
                MldBottom = true;
                TkeMld = 0.00001;
                RichMld = 0.5;
            }                        
        }
        #endregion

        /// <summary>
        /// Loads the turbulence options and returns the exception message, or an empty string on
        /// success. CONST_MIXING_LENGTH_HORIZONTAL is written by WriteToFile but not
        /// read back here.
        /// </summary>
        public string ReadFromFile(string fileName)
        {
            string error = "";
            try
            {
                using (EnterData ed = new EnterData(fileName, FileAccess.Read,true))
                {
                    bool tempBool = false;
                    double tempDouble = 0;
                    string tempString = "";
                    IList<double> tempDoubleList = new List<double>();
                    
                    // Each key overwrites its property only when GetData returns true; missing
                    // keys keep the values the instance already had.
                    if (ed.GetData("MODTURB", ref tempString)) ModTurb = tempString;
                    if (ed.GetData("MLD", ref tempBool)) Mld = tempBool;
                    if (ed.GetData("MLD_BOTTOM", ref tempBool)) MldBottom = tempBool;
                    if (ed.GetData("CONTINUOUS", ref tempBool)) Continuous = tempBool;
                    if (ed.GetData("VISCOSITY_H", ref tempDouble)) ViscosityH = tempDouble;
                    if (ed.GetData("VISCOSITY_V", ref tempDouble)) ViscosityV = tempDouble;
                    if (ed.GetData("TKE_MLD", ref tempDouble)) TkeMld = tempDouble;
                    if (ed.GetData("RICH_MLD", ref tempDouble)) RichMld = tempDouble;
                    // OutputTime takes the list that GetData hands back. The constructor's {0,
                    // 3600} remains when the key is absent.
                    if (ed.GetData("OUTPUT_TIME", ref tempDoubleList)) OutputTime = tempDoubleList;
                }
            }
            catch (Exception ex)
            {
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
                    // Both viscosities are written unconditionally, so a saved file always carries
                    // them.
                    ed.SetData("VISCOSITY_H", ViscosityH);
                    ed.SetData("VISCOSITY_V", ViscosityV);
                    // An empty ModTurb skips MODTURB, MLD, MLD_BOTTOM, TKE_MLD and RICH_MLD
                    // together. Reading such a file leaves those properties as the instance
                    // already had them.
                    if (ModTurb != "")
                    {
                        ed.SetData("MODTURB", ModTurb);
                        ed.SetData("MLD", Mld);
                        ed.SetData("MLD_BOTTOM", MldBottom);
                        ed.SetData("TKE_MLD", TkeMld);
                        ed.SetData("RICH_MLD", RichMld);
                        
                    }
                    if (ConstMixingLengthHorizontal > 0) ed.SetData("CONST_MIXING_LENGTH_HORIZONTAL", ConstMixingLengthHorizontal);
                    // CONTINUOUS and OUTPUT_TIME are always written, whatever the model choice.
                    ed.SetData("CONTINUOUS", Continuous);
                    ed.SetData("OUTPUT_TIME", OutputTime);
                    ed.Save();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from opening or writing the file are turned into the returned
                // message.
                error = ex.Message;
            }

            return error;
        }
    }
}
