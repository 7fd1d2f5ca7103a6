/*
 * Reads field-campaign spreadsheets through Excel automation and turns their rows into parse views
 * for three kinds of sheet: matrix results, depth profiles and chemistry lists. Each public Load
 * method calls a private reader that starts Excel, switches the thread culture to en-US, opens one
 * fixed sheet and walks its rows until a key column is empty, taking values from the columns given
 * in the static parameter-to-column maps. The Load method then calls closeExcel, which releases
 * the COM objects held in the instance fields and puts the saved culture back. For matrix and
 * profile files the older layout is tried first, and when its reader returns null the newer layout
 * is read from another sheet of the same workbook. The other public methods check results: one
 * looks for duplicate values in a parsed list, and two ask the database whether matching series
 * are already stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.EnvironmentalMonitoring.Business.Views;
using System.Globalization;
using PT.FrameworkIntegration.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Shared.Business;
using System.Text.RegularExpressions;
using CalviNor.Shared.DAL;
using CalviNor.Utils;
using Common.Logging;
using System.Runtime.InteropServices;


namespace CalviNor.EnvironmentalMonitoring.Business
{
    /// <summary>
    /// A classe ExcelHandlerTORRENIA faz a leitura dos formatos específicos de ficheiros Excel do cliente
    /// </summary>
    public class ExcelHandlerTORRENIA
    {

        #region Constants
        //Row inicial no ficheiro Excel Matriz
        private const Int32 initialRow = 6;
        #endregion

        #region Fields

        /// <summary>
        /// The Excel application, the saved culture, the workbook and the sheet are kept per
        /// instance so that closeExcel can release whatever the last reader opened. Each reader
        /// overwrites all four, so every read must be followed by closeExcel before the next read
        /// starts, as the Load methods do, and one instance cannot run two reads at the same time.
        /// </summary>
        private Application ExcelApp;
        private CultureInfo oldCI;
        private Workbook Workbook;
        private Worksheet WorkSheet;

        /// <summary>
        /// Columnas da stream de entrada do Ficheiro
        /// </summary>
        private static Dictionary<CalviNor.Shared.Domain.Parameter, int> parameterColumnMatrix;
        /// <summary>
        /// Zero-based indexes into the row array of the older matrix layout. Index n is Excel
        /// column n+1, so temperature at 6 is column G, and the largest index, 131, is column EB,
        /// the last of the 132 cells read per row. The reader takes the cell just left of each
        /// index as that value's qualifier. The map is built on first use and then shared by every
        /// instance.
        /// </summary>
        public static Dictionary<CalviNor.Shared.Domain.Parameter, int> ParameterColumnMatrix
        {
            get
            {
                // The field is assigned before any entry is added, and Dictionary.Add throws on a
                // repeated key or a null key, so every name added here must resolve to a distinct,
                // non-null Parameter.
                if (parameterColumnMatrix == null)
                {
                    parameterColumnMatrix = new Dictionary<CalviNor.Shared.Domain.Parameter, int>();

                    // Each name is resolved through ParameterManager when the property is first
                    // read, so those parameters must already be known there at that point.
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("temperature"), 6);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("ph"), 7);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("conductivity"), 8);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("dissolved oxygen percent saturation"), 9);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("dissolved oxygen concentration"), 10);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("oxidation reduction potential"), 11);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("turbidity"), 12);
                    // From cot onward most entries sit two columns apart, which leaves the cell to
                    // their left for a qualifier mark such as LQ, LD or >.
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("cot"), 14);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("cbo5"), 16);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("cqo"), 18);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("nitrate-N"), 20);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("nitrate"), 22);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("nitrite-N"), 24);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("nitrite"), 26);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("NH4-N"), 28);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("ammonia nitrogen"), 30);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("kjeldahl nitrogen"), 32);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("total nitrogen"), 34);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("reactive phosphorus"), 36);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("phosphates"), 38);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("pentaoxide"), 40);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("orthophosphate"), 42);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("total phosphorus"), 44);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("oxidizability"), 45);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("sdt"), 47);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("sst"), 49);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("calcium"), 50);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("chlorides"), 51);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("magnesium"), 52);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("sodium"), 53);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("iron"), 55);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("manganese"), 57);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("hardness"), 59);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("alkalinity"), 60);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("sar"), 61);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("boron"), 63);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("aluminum"), 65);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("arsenic"), 67);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("barium"), 69);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("beryllium"), 71);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("cadmium"), 73);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("lead"), 75);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("cobalt"), 77);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("copper"), 79);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("chromium"), 81);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("fluorine"), 83);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("nickel"), 85);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("selenium"), 87);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("vanadium"), 89);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("zinc"), 91);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("molybdenum"), 93);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("lithium"), 95);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("sulfates"), 96);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("tin"), 98);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("total coliform"), 100);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("fecal coliform"), 102);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("fecal streptococci"), 104);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("salmonella"), 105);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("eggs of intestinal parasites"), 106);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("chlorophyll a"), 107);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("diatoms"), 108);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("percentage diatoms"), 109);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("cyanobacteria cyanophytes"), 110);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("percentage cyanobacteria cyanophytes"), 111);                    
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("chlorophytes"), 112);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("percentage of chlorophytes"), 113);                    
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("chriptofits"), 114); 
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("percentage of chriptofits"), 115);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("chrisofits"), 116);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("percentage of chrisofits"), 117);                    
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("euglenid"), 118);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("percentage of euglenid"), 119);                    
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("dinoflagellates pirrofits"), 120);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("percentage of dinoflagellates pirrofits"), 121);                    
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("percentage of prasitofits"), 123);                    
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("unidentified (results planktonic)"), 124);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("percentage of unidentified (results planktonic)"), 125);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("total - phytoplankton results"), 126);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("percentage of total - phytoplankton results"), 127);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("phytotoxicity (inside cells)"), 129);
                    parameterColumnMatrix.Add(ParameterManager.Instance.GetByName("phytotoxicity (outside cells)"), 131);
                }
                return parameterColumnMatrix;
            }
        }

        private static Dictionary<CalviNor.Shared.Domain.Parameter, int> parameterColumnMatrixNewFormat;
        public static Dictionary<CalviNor.Shared.Domain.Parameter, int> ParameterColumnMatrixNewFormat
        {
            get
            {
                if (parameterColumnMatrixNewFormat == null)
                {
                    parameterColumnMatrixNewFormat = new Dictionary<CalviNor.Shared.Domain.Parameter, int>();

                    // In this layout the field readings start at index 34 (column AI) and run in
                    // adjacent columns up to turbidity at 40. From color onward most entries step
                    // by two, so each one has a free cell on its left for a qualifier.
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("temperature"),34);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("ph"),35);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("conductivity"),36);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("dissolved oxygen percent saturation"),37);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("dissolved oxygen concentration"),38);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("oxidation reduction potential"),39);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("turbidity"),40);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("color"),42);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("odor"),44);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("dissolved organic matter"),46);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("cot"),48);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("cbo5"),50);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("cqo"),52);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("nitrate-N"),54);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("nitrate"),56);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("nitrite-N"),58);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("nitrite"),60);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("NH4-N"),62);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("ammonia nitrogen"),64);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("kjeldahl nitrogen"),66);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("total nitrogen"),68);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("reactive phosphorus"),70);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("phosphates"),72);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("pentaoxide"),74);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("total phosphorus"),76);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("oxidizability"),78);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("sdt"),80);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("sst"),82);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("calcium"),84);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("chlorides"),86);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("magnesium"),88);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("sodium"),90);
                    // Both iron dissolved and iron are mapped, at 92 and 94, so the two names must
                    // resolve to different Parameter objects for both Adds to succeed.
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("iron dissolved"),92);                
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("iron"),94);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("manganese"),96);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("hardness"),98);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("alkalinity"),100);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("sar"),102);                
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("boron"),104);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("aluminum"),106);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("arsenic"),108);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("barium"),110);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("beryllium"),112);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("cadmium"),114);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("lead"),116);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("cobalt"),118);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("copper"),120);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("chromium"),122);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("fluorine"),124);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("fluoride"),126);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("nickel"),128);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("selenium"),130);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("vanadium"),132);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("zinc"),134);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("molybdenum"),136);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("lithium"),138);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("sulfates"),140);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("tin"),142);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("potassium"),144);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("mercury"),146);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("phenols"),148);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("cyanides"),150);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("surfactants substances"),152);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("extractable substances with chloroform"),154);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("polynuclear aromatic hydrocarbons"),156);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("dissolved or emulssionados hydrocarbons"),158);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("oils and fat"),160);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("pesticides total"),162);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("atrazine"),164);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("terbuthylazine"),166);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("matalaxil"),168);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("chlorpyrifos"),170);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("cimoxanil"),172);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("total coliform"),174);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("fecal coliform"),176);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("fecal streptococci"),178);
                    // From salmonella at 179 through the phytoplankton totals at 210 the entries
                    // are consecutive, and most groups carry a count, a percentage and an mm3
                    // value in that order.
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("salmonella"),179);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("eggs of intestinal parasites"),180);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("chlorophyll a"),181);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("diatoms"),182);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("percentage diatoms"),183);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("diatoms mm3"),184);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("cyanobacteria cyanophytes"),185);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("percentage cyanobacteria cyanophytes"),186);                   
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("cyanobacteria cyanophytes mm3"),187);                    
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("chlorophytes"),188);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("percentage of chlorophytes"),189);                    
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("chlorophytes mm3"),190);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("chriptofits"),191); 
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("percentage of chriptofits"),192);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("chriptofits mm3"),193);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("chrisofits"),194); 
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("percentage of chrisofits"),195);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("chrisofits mm3"),196);                    
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("euglenid"),197);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("percentage of euglenid"),198);                    
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("euglenid mm3"),199);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("dinoflagellates pirrofits"),200);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("percentage of dinoflagellates pirrofits"),201);                    
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("dinoflagellates pirrofits mm3"),202);                    
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("prasitofits"),203);                    
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("percentage of prasitofits"),204);                    
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("prasitofits mm3"),205);                    
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("unidentified (results planktonic)"),206);                    
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("percentage of unidentified (results planktonic)"),207);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("total - phytoplankton results"),208);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("percentage of total - phytoplankton results"),209);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("total - phytoplankton results mm3"),210);
                    // The phytotoxicity entries go back to a two-column step and end at 216, the
                    // highest index this layout reads.
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("phytotoxicity (inside cells)"),212);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("phytotoxicity (outside cells)"),214);
                    parameterColumnMatrixNewFormat.Add(ParameterManager.Instance.GetByName("phytotoxicity (total microcistine)"),216);
                }
                return parameterColumnMatrixNewFormat;
            }
        }

        private static Dictionary<CalviNor.Shared.Domain.Parameter, int> parameterColumnProfile;
        /// <summary>
        /// Column map for the older profile layout on sheet 5. Indexes run from 2 to 12 within the
        /// 13 cells A to M. Indexes 0 and 1 hold the date and the day count, and index 8 (column I)
        /// is left out because the reader passes it with every value of the row.
        /// </summary>
        public static Dictionary<CalviNor.Shared.Domain.Parameter, int> ParameterColumnProfile
        {
            get
            {
                if (parameterColumnProfile == null)
                {
                    parameterColumnProfile = new Dictionary<CalviNor.Shared.Domain.Parameter, int>();

                    parameterColumnProfile.Add(ParameterManager.Instance.GetByName("temperature"), 2);
                    parameterColumnProfile.Add(ParameterManager.Instance.GetByName("conductivity"), 3);
                    parameterColumnProfile.Add(ParameterManager.Instance.GetByName("salinity"), 4);
                    parameterColumnProfile.Add(ParameterManager.Instance.GetByName("dissolved oxygen percent saturation"), 5);
                    parameterColumnProfile.Add(ParameterManager.Instance.GetByName("dissolved oxygen concentration"), 6);
                    parameterColumnProfile.Add(ParameterManager.Instance.GetByName("pressure"), 7);
                    parameterColumnProfile.Add(ParameterManager.Instance.GetByName("ph"), 9);
                    parameterColumnProfile.Add(ParameterManager.Instance.GetByName("oxidation reduction potential"), 10);
                    parameterColumnProfile.Add(ParameterManager.Instance.GetByName("turbidity"), 11);
                    parameterColumnProfile.Add(ParameterManager.Instance.GetByName("chlorophyll a"), 12);
                }
                return parameterColumnProfile;
            }
        }

        private static Dictionary<CalviNor.Shared.Domain.Parameter, int> parameterColumnProfileNewFormat;
        /// <summary>
        /// Column map for the newer profile layout on sheet 3. Indexes 5 to 13 are consecutive, and
        /// the nutrient entries from 15 to 27 step by two, 27 being column AB, the last cell read.
        /// Indexes 2 and 3 hold the number and the date the reader takes for each row, so they are
        /// not mapped.
        /// </summary>
        public static Dictionary<CalviNor.Shared.Domain.Parameter, int> ParameterColumnProfileNewFormat
        {
            get
            {
                if (parameterColumnProfileNewFormat == null)
                {
                    parameterColumnProfileNewFormat = new Dictionary<CalviNor.Shared.Domain.Parameter, int>();

                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("temperature"),5);
                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("ph"),6);
                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("salinity"),7);
                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("conductivity"),8);
                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("dissolved oxygen percent saturation"),9);
                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("dissolved oxygen concentration"),10);
                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("oxidation reduction potential"),11);
                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("chlorophyll a"),12);
                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("turbidity"),13);
                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("nitrate-N"),15);
                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("nitrate"),17);
                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("NH4-N"),19);
                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("ammonia nitrogen"),21);
                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("kjeldahl nitrogen"),23);
                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("total nitrogen"),25);
                    parameterColumnProfileNewFormat.Add(ParameterManager.Instance.GetByName("total phosphorus"),27);
                }
                return parameterColumnProfileNewFormat;
            }
        }

        #endregion

        #region Constructor
        
        /// <summary>
        /// The instance holds no Excel objects until a reader runs; the read methods fill the
        /// fields and closeExcel clears them.
        /// </summary>
        public ExcelHandlerTORRENIA() {}

        #endregion

        #region Methods

         /// <summary>
        /// Lê o ficheiro de excel Matriz dos campos e retorna uma IList com todos os valores
        /// </summary> 
        ///<param name="fileNameAndPath>Recebe o nome do ficheiro excel a ler e o caminho</param>
        ///<param name="fc>Recebe a fieldCampaign a que pertence os resultados</param> 
        public IList<TimeSeriesValuesParseFromExcelView> LoadMatrixFromXLS(string fileNameAndPath, FieldCampaign fc)
        {
            // This empty list is always replaced by whatever the readers return, so callers get
            // null rather than an empty list when neither layout can be read.
            IList<TimeSeriesValuesParseFromExcelView> viewList = new List<TimeSeriesValuesParseFromExcelView>();
            try
            {
                // The older layout is read first. Its reader returns null on any error, such as a
                // date cell it cannot parse, and that null is the only signal that switches to the
                // newer layout. Excel is closed after each attempt because each reader starts its
                // own Excel application.
                viewList = readXLSFromMatrixFile(fileNameAndPath, fc);
                closeExcel(fileNameAndPath);
                if (viewList == null)
                {
                    viewList = readXLSFromMatrixFileNewFormat(fileNameAndPath, fc);
                    closeExcel(fileNameAndPath);
                }
            }
            catch (Exception e)
            {
                // Exceptions that escape the readers or closeExcel are swallowed here and reported
                // as null, the same result as a file that neither layout can read.
                viewList = null;
            }
            return viewList;
        }


        /// <summary>
        /// Returns a message for the first entry whose date, station name, series type name and
        /// parameter name also appear on another entry, or an empty string when every such
        /// combination is unique. Each entry is compared with the whole list, so the cost grows
        /// with the square of its length. A null list, which LoadMatrixFromXLS can return, throws
        /// when the loop starts, so callers must check for null first.
        /// </summary>
        public string ValidateXLSParsedFromMatrix(IList<TimeSeriesValuesParseFromExcelView> viewList)
        {
            foreach (TimeSeriesValuesParseFromExcelView view in viewList)
            {
                // The list is searched including the entry itself, so a count above one means at
                // least one other entry collides. For example, two temperature values for the same
                // station, series and date give a count of 2, and the message names temperature.
                IList<TimeSeriesValuesParseFromExcelView> list = viewList.Where(t => t.Date == view.Date && t.MonitoringStationName == view.MonitoringStationName && t.TimeSeriesTypeName == view.TimeSeriesTypeName && t.ParameterName == view.ParameterName).ToList();
                if (list.Count > 1)
                {
                    // The date is converted with Convert.ToDateTime before formatting, so it is
                    // read under whatever culture the calling thread has at this point.
                    return "The parsed file have more than one value for the parameter " + list[0].ParameterName + " in the time series "+ list[0].TimeSeriesTypeName +" from " + list[0].MonitoringStationName+ " at " + DateTimeManager.FormattedDate(Convert.ToDateTime(list[0].Date),DateTimeManager.DateTimeFormats.SLASH_DATE); 
                }
            }
            return "";
        } 

        /// <summary>
        /// Lê o ficheiro de excel Matriz dos campos e retorna uma IList com todos os valores
        /// </summary> 
        ///<param name="fileNameAndPath>Recebe o nome do ficheiro excel a ler e o caminho</param>
        ///<param name="fc>Recebe a fieldCampaign dos resultados</param> 
        private IList<TimeSeriesValuesParseFromExcelView> readXLSFromMatrixFile(string fileNameAndPath, FieldCampaign fc)
        {
            // Reads sheet 1 from row 4 and returns one view per parsable parameter cell, or null
            // on any error, which LoadMatrixFromXLS treats as a sign that the file uses the newer
            // layout.
            ILog log = LogManager.GetLogger(typeof(ExcelHandlerTORRENIA));
            log.Debug("XLS Parse: Old TORRENIA Matrix File");
            
            IList<TimeSeriesValuesParseFromExcelView> result = new List<TimeSeriesValuesParseFromExcelView>();

            try
            {
                // Excel is started for this read only and stored in the instance field so that
                // closeExcel can quit it later. The culture is then switched to en-US so that cell
                // values turned into text and parsed back with Convert use the same date and
                // number formats; a cell holding 7.5 becomes "7.5" and parses back to 7.5.
                ExcelApp = new ApplicationClass();
                oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                // Turning off DisplayAlerts keeps Excel prompts and alert messages from waiting
                // for a user while the file is read.
                ExcelApp.DisplayAlerts = false;
                //Abre a primeria sheet
                Workbook = ExcelApp.Workbooks.Open(fileNameAndPath, 0, false, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
                // Sheets is one-based, so index 1 is the first sheet of the workbook.
                WorkSheet = (Worksheet)Workbook.Sheets[1];

                try
                {
                    // Data starts at row 4 in this layout.
                    int row = 4;
                    //Percorre todas as Rows existentes
                    while (true)
                    {
                        // A whole row, columns A to EB (132 cells), is fetched in one call and
                        // flattened, so stringValues[n] holds column n+1, which matches the
                        // indexes in ParameterColumnMatrix.
                        Microsoft.Office.Interop.Excel.Range range = WorkSheet.get_Range("A" + row, "EB" + row);
                        System.Array arrayValues = (System.Array)range.get_Value(Type.Missing);
                        string[] stringValues = convertToStringArray(arrayValues);

                        //Vai executar enquanto a primeira coluna tem valor(Bomba estação e data)
                        if (stringValues[0] == "" || stringValues[0] == "NULL")
                            break;

                        // Column E (index 4) holds the sampling date and column F (index 5) an
                        // optional day count. A "-" means no offset; otherwise the number, which
                        // may be fractional, is added, so 0.5 moves a midnight date to noon. Any
                        // other text in F, including an empty cell, throws and ends the whole read
                        // with null.
                        DateTime nextDate = Convert.ToDateTime(stringValues[4]);
                        if(Convert.ToString(stringValues[5])!="-")
                            nextDate = nextDate.AddDays(Convert.ToDouble(stringValues[5]));

                        
                        // Every mapped parameter is read from its own column of the same row, so
                        // one spreadsheet row gives at most one view per entry in the map.
                        foreach (CalviNor.Shared.Domain.Parameter parameter in ParameterColumnMatrix.Keys)
                        {
                            // value starts at 0 so that an "Ausência" cell, which fails to parse,
                            // is stored as 0 by the catch below.
                            double value = 0;
                            bool addValue = true;
                            try 
                            {
                                value = Convert.ToDouble(stringValues[ParameterColumnMatrix[parameter]]);

                                // For sar the cell is parsed again with any comma replaced by a dot,
                                // before the qualifier step, so the qualifier scales this number.
                                if (parameter.Name=="sar")
                                    value = Convert.ToDouble(stringValues[ParameterColumnMatrix[parameter]].Replace(",","."));

                                // The cell left of the value is searched for a qualifier. An LQ
                                // mark, in upper or lower case and with or without the dot, scales
                                // the value by TimeSeriesValue.LimitOfQuantification; failing that
                                // an LD mark scales it by LimitOfDetection, and failing both a >
                                // sign scales it by LimitAbove. Only the first match applies, and
                                // mixed case such as "Lq" is not recognised.
                                if (Convert.ToString(stringValues[ParameterColumnMatrix[parameter] - 1]).Contains("LQ") ||
                                    Convert.ToString(stringValues[ParameterColumnMatrix[parameter] - 1]).Contains("L.Q") ||
                                    Convert.ToString(stringValues[ParameterColumnMatrix[parameter] - 1]).Contains("lq") ||
                                    Convert.ToString(stringValues[ParameterColumnMatrix[parameter] - 1]).Contains("l.q"))
                                    value *= TimeSeriesValue.LimitOfQuantification;
                                else if (Convert.ToString(stringValues[ParameterColumnMatrix[parameter] - 1]).Contains("LD") ||
                                        Convert.ToString(stringValues[ParameterColumnMatrix[parameter] - 1]).Contains("L.D") ||
                                        Convert.ToString(stringValues[ParameterColumnMatrix[parameter] - 1]).Contains("ld") ||
                                        Convert.ToString(stringValues[ParameterColumnMatrix[parameter] - 1]).Contains("l.d"))
                                    value *= TimeSeriesValue.LimitOfDetection;
                                else if (Convert.ToString(stringValues[ParameterColumnMatrix[parameter] - 1]).Contains(">"))
                                    value *= TimeSeriesValue.LimitAbove;

                                // A value equal to any of these seven numbers is not stored. The
                                // comparison is exact and runs after the qualifier scaling, so it
                                // only matches values that still equal one of the listed numbers
                                // at this point.
                                if (value == -2146826281 || value == -2146826246 || value == -2146826259 || value == -2146826288 || value == -2146826252 || value == -2146826265 || value == -2146826273)
                                    addValue = false;
                            }
                            catch (Exception e) 
                            {
                                // A value cell that reads exactly "Ausência" is kept as 0. Any
                                // other cell that does not parse, an empty one included, is
                                // skipped without a log entry.
                                if (Convert.ToString(stringValues[ParameterColumnMatrix[parameter]]) == "Ausência")
                                    value = 0;
                                else
                                {
                                    addValue = false;
                                }
                            }


                            // The station name comes from column B (index 1) and the series type
                            // from column C (index 2) through TimeSeries.GetStringTypesValue; the
                            // display name and numeric format come from the Parameter.
                            if (addValue)
                                result.Add(new TimeSeriesValuesParseFromExcelView(fc,
                                                            parameter.DisplayName,
                                                            stringValues[1],
                                                            TimeSeries.GetStringTypesValue(stringValues[2]),
                                                            nextDate,
                                                            value,
                                                            parameter.NumericDisplayFormat));
                        }
                        // The row's Range is released explicitly and a collection is forced, so
                        // the runtime wrappers created for this row are finalised before the next
                        // row is fetched and Excel references do not pile up over a long sheet.
                        if (Marshal.IsComObject(range)) Marshal.ReleaseComObject(range);
                        range = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        row++;
                    }
                    // The culture is put back here only when the loop ends normally; when an error
                    // returns early, closeExcel puts it back.
                    System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;

                }
                catch (Exception e)
                {
                    // Any failure in the row loop, for example a date that does not parse, throws
                    // away the values read so far and returns null.
                    log.Error("Error while reading values from excel: " + fileNameAndPath, e);
                    log.Debug("XLS Parse: Error? Invalid DateTime? No worry: it might be the new format for Matrix files TORRENIA");
                    log.Debug("XLS Parse: Hint! Error: 0x80028018? -> Fix: Delete all #DIV\0 from excel");
                    return null;
                }
                return result;
            }
            catch (Exception e)
            {
                // Reached when Excel cannot be started or the workbook or the sheet cannot be
                // opened.
                log.Error("Parse excel files has failed in " + fileNameAndPath + "\n\n Exception:\n" + e);
                return null;
            }
        }

        /// <summary>
        /// Lê o ficheiro de excel Matriz dos campos e retorna uma IList com todos os valores
        /// </summary> 
        ///<param name="fileNameAndPath>Recebe o nome do ficheiro excel a ler e o caminho</param>
        ///<param name="fc>Recebe a fieldCampaign dos resultados</param> 
        private IList<TimeSeriesValuesParseFromExcelView> readXLSFromMatrixFileNewFormat(string fileNameAndPath, FieldCampaign fc)
        {
            // Walks the rows as the older reader does, but on sheet 2 from row 3, with the date in
            // column G, the day count in column H and the series type in column D, and with debug
            // logging at each step of each row.
            ILog log = LogManager.GetLogger(typeof(ExcelHandlerTORRENIA));
            log.Debug("XLS Parse: New TORRENIA Matrix File");
            
            IList<TimeSeriesValuesParseFromExcelView> result = new List<TimeSeriesValuesParseFromExcelView>();

            try
            {
                ExcelApp = new ApplicationClass();
                oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                ExcelApp.DisplayAlerts = false;
                //Abre a primeria sheet
                Workbook = ExcelApp.Workbooks.Open(fileNameAndPath, 0, false, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
                // Index 2 is the second sheet; a workbook with a single sheet throws here and the
                // outer catch returns null.
                WorkSheet = (Worksheet)Workbook.Sheets[2];

                try
                {
                    log.Debug("XLS Parse: Start Parse");
                    int row = 3;
                    //Percorre todas as Rows existentes
                    while (true)
                    {
                        log.Debug("XLS Parse: Step 1 (Line number "+row+")");
                        // Columns A to HI give 217 cells, enough for the highest mapped index,
                        // 216.
                        Microsoft.Office.Interop.Excel.Range range = WorkSheet.get_Range("A" + row, "HI" + row);
                        System.Array arrayValues = (System.Array)range.get_Value(Type.Missing);
                        string[] stringValues = convertToStringArray(arrayValues);
                        log.Debug("XLS Parse: Step 2 (Line parsed)");
                        //Vai executar enquanto a primeira coluna tem valor(Bomba estação e data)
                        if (stringValues[0] == "" || stringValues[0] == "NULL")
                            break;

                        log.Debug("XLS Parse: Step 3 (Read date: "+stringValues[6]+")");
                        // Column G (index 6) must hold a date that parses, or the whole read
                        // returns null.
                        DateTime nextDate = Convert.ToDateTime(stringValues[6]);


                        // Unlike the older layout, an empty day cell is also taken as no offset;
                        // any other value must be a number of days and is added to the date.
                        if (Convert.ToString(stringValues[7]) != "-" && Convert.ToString(stringValues[7]) != "")
                        {

                            log.Debug("Vou passar na data");
                            nextDate = nextDate.AddDays(Convert.ToDouble(stringValues[7]));
                            log.Debug("Passei na data");
                        }
                        
                        
                        log.Debug("XLS Parse: Step 4 (Start parameter values)");
                        foreach (CalviNor.Shared.Domain.Parameter parameter in ParameterColumnMatrixNewFormat.Keys)
                        {
                            double value = 0;
                            bool addValue = true;
                            try
                            {
                                log.Debug("Paramter Readed: " + parameter.DisplayName);
                                // This reader parses every value, sar included, once under the
                                // en-US rules, without the comma replacement the older reader
                                // applies to sar.
                                value = Convert.ToDouble(stringValues[ParameterColumnMatrixNewFormat[parameter]]);
                                log.Debug("Value Readed: " + value.ToString());
                                // Qualifier handling matches the older reader: the cell one column
                                // left is checked for LQ, then LD, then >, and only the first
                                // match scales the value.
                                if (stringValues[ParameterColumnMatrixNewFormat[parameter] - 1].Contains("LQ") ||
                                    stringValues[ParameterColumnMatrixNewFormat[parameter] - 1].Contains("L.Q") ||
                                    stringValues[ParameterColumnMatrixNewFormat[parameter] - 1].Contains("lq") ||
                                    stringValues[ParameterColumnMatrixNewFormat[parameter] - 1].Contains("l.q"))
                                    value *= TimeSeriesValue.LimitOfQuantification;
                                else if (stringValues[ParameterColumnMatrixNewFormat[parameter] - 1].Contains("LD") ||
                                        stringValues[ParameterColumnMatrixNewFormat[parameter] - 1].Contains("L.D") ||
                                        stringValues[ParameterColumnMatrixNewFormat[parameter] - 1].Contains("ld") ||
                                        stringValues[ParameterColumnMatrixNewFormat[parameter] - 1].Contains("l.d"))
                                    value *= TimeSeriesValue.LimitOfDetection;
                                else if (stringValues[ParameterColumnMatrixNewFormat[parameter] - 1].Contains(">"))
                                    value *= TimeSeriesValue.LimitAbove;

                                log.Debug("Value Readed: " + value.ToString());

                                if (value == -2146826281 || value == -2146826246 || value == -2146826259 || value == -2146826288 || value == -2146826252 || value == -2146826265 || value == -2146826273)
                                    addValue = false;
                            }
                            catch (Exception e)
                            {
                                // "Ausência" becomes 0 as in the older layout; other cells that do
                                // not parse only show up in the debug log as "Inserted: False".
                                if (Convert.ToString(stringValues[ParameterColumnMatrixNewFormat[parameter]]) == "Ausência")
                                    value = 0;
                                else
                                {
                                    addValue = false;
                                }
                            }

                            log.Debug("Inserted: " + addValue);
                            // In this layout the series type is read from column D (index 3),
                            // while the station name stays in column B (index 1).
                            if (addValue)
                                result.Add(new TimeSeriesValuesParseFromExcelView(fc,
                                                            parameter.DisplayName,
                                                            stringValues[1],
                                                            TimeSeries.GetStringTypesValue(stringValues[3]),
                                                            nextDate,
                                                            value,
                                                            parameter.NumericDisplayFormat));
                        }

                        if (Marshal.IsComObject(range)) Marshal.ReleaseComObject(range); 
                        range = null;
                        log.Debug("XLS Parse: Step 5 (Finish line)");
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        row++;
                    }
                    System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;

                }
                catch (Exception e)
                {
                    // No layout is tried after this one, so a null returned here reaches the
                    // caller of LoadMatrixFromXLS.
                    log.Error("Error while reading values from excel: " + fileNameAndPath, e);
                    log.Debug("XLS Parse: Hint! Does the file has the correct format?");
                    log.Debug("XLS Parse: Hint! Error: 0x80028018? -> Fix: Delete all #DIV\0 from excel");
                    return null;
                }
                return result;
            }
            catch (Exception e)
            {
                log.Error("Parse excel files has failed in " + fileNameAndPath + "\n\n Exception:\n" + e);
                return null;
            }
        }

        
        /// <summary>
        /// Lê o ficheiro de excel Profile dos campos e retorna uma IList com todos os valores
        /// </summary> 
        ///<param name="fileNameAndPath>Recebe o nome do ficheiro excel a ler e o caminho</param>
        ///<param name="monitoringStationName>Nome da estação referente ao ficheiro</param>
        ///<param name="fc>Recebe a fieldCampaign que a que pertence os resultados</param> 
        public IList<MovingTimeSeriesValuesParseFromExcelView> LoadProfileFromXLS(string fileNameAndPath, string monitoringStationName, FieldCampaign fc)
        {
            // Tries the older profile layout, closes Excel, and on null tries the newer layout,
            // the same order as LoadMatrixFromXLS; a failure in both, or any exception, yields
            // null. The station name comes from the caller and is applied to every value, because
            // the profile readers read no station column.
            IList<MovingTimeSeriesValuesParseFromExcelView> result = new List<MovingTimeSeriesValuesParseFromExcelView>();
            try
            {
                result = readXLSFromProfileFile(fileNameAndPath, monitoringStationName, fc);
                closeExcel(fileNameAndPath);
                if (result == null)
                {
                    result = readXLSFromProfileFileNewFormat(fileNameAndPath, monitoringStationName, fc);
                    closeExcel(fileNameAndPath);
                }
            }
            catch (Exception e)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Le o ficheiro de excel Profile dos campos e retorna uma IList com todos os valores
        /// </summary> 
        ///<param name="fileNameAndPath>Recebe o nome do ficheiro excel a ler e o caminho</param>
        ///<param name="monitoringStationName>Nome da estação referente ao ficheiro</param>
        ///<param name="fc>Recebe a fieldCampaign referente aos resultados</param> 
        private IList<MovingTimeSeriesValuesParseFromExcelView> readXLSFromProfileFile(string fileNameAndPath, string monitoringStationName, FieldCampaign fc)
        {
            ILog log = LogManager.GetLogger(typeof(ExcelHandlerTORRENIA));
            log.Debug("XLS Parse: Old TORRENIA Profile File");
            IList<MovingTimeSeriesValuesParseFromExcelView> result = new List<MovingTimeSeriesValuesParseFromExcelView>();

            try
            {
                ExcelApp = new ApplicationClass();
                oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                ExcelApp.DisplayAlerts = false;
                //Abre a quinta sheet
                Workbook = ExcelApp.Workbooks.Open(fileNameAndPath, 0, false, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
                // A workbook with fewer than five sheets fails here; the reader returns null and
                // LoadProfileFromXLS goes on to the newer layout.
                WorkSheet = (Worksheet)Workbook.Sheets[5];

                try
                {
                    int row = 3;
                    //Percorre todas as Rows existentes para leitura dos TimeSeries
                    while (true)
                    {
                        // Columns A to M are 13 cells, indexes 0 to 12.
                        Microsoft.Office.Interop.Excel.Range range = WorkSheet.get_Range("A" + row, "M" + row);
                        System.Array arrayValues = (System.Array)range.get_Value(Type.Missing);
                        string[] stringValues = convertToStringArray(arrayValues);

                        //Vai executar enquanto a primeira coluna tem valor
                        if (stringValues[0] == "" || stringValues[0] == "NULL")
                            break;

                        DateTime nextDate = Convert.ToDateTime(stringValues[0]).AddDays(Convert.ToDouble(stringValues[1]));

                        foreach (CalviNor.Shared.Domain.Parameter parameter in ParameterColumnProfile.Keys)
                        {
                            double value = 0;
                            bool addValue = true;
                            try
                            {
                                // Cells that do not parse and values equal to the listed numbers
                                // are both just dropped; profile sheets get no "Ausência" or
                                // qualifier handling.
                                value = Convert.ToDouble(stringValues[ParameterColumnProfile[parameter]]);
                                if (value == -2146826281 || value == -2146826246 || value == -2146826259 || value == -2146826288 || value == -2146826252 || value == -2146826265 || value == -2146826273)
                                    addValue = false;
                            }
                            catch (Exception e)
                            {
                                addValue = false;
                            }
                            try
                            {
                                // Column I (index 8) is converted again for each parameter of the
                                // row. If it is not numeric, every value of that row is dropped,
                                // and one warning is logged per parameter.
                                if (addValue)
                                    result.Add(new MovingTimeSeriesValuesParseFromExcelView(fc,
                                                                    parameter.DisplayName,
                                                                    monitoringStationName,
                                                                    Convert.ToDouble(stringValues[8]),
                                                                    nextDate,
                                                                    value,
                                                                    parameter.NumericDisplayFormat));
                            }
                            catch (Exception e)
                            {
                                log.Warn("Invalid char in XLS: \"" + Convert.ToString(stringValues[ParameterColumnProfile[parameter]]) + "\"  parameter: " + parameter.Name+" in (line: "+row+"; column: "+ParameterColumnProfile[parameter].ToString()+")");
                            }
                        }

                        if (Marshal.IsComObject(range)) Marshal.ReleaseComObject(range);
                        range = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        row++;
                    }
                    System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;

                }
                catch (Exception e)
                {
                    // As in the matrix readers, a failure ends the read with null so that
                    // LoadProfileFromXLS can try the newer layout.
                    log.Error("Error while reading values from excel: " + fileNameAndPath, e);
                    return null;
                }
                return result;
            }
            catch (Exception e)
            {
                log.Error("Parse excel files has failed in " + fileNameAndPath + "\n\n Exception:\n" + e);
                return null;
            }
        }

        /// <summary>
        /// Le o ficheiro de excel Profile dos campos e retorna uma IList com todos os valores
        /// </summary> 
        ///<param name="fileNameAndPath>Recebe o nome do ficheiro excel a ler e o caminho</param>
        ///<param name="monitoringStationName>Nome da estação referente ao ficheiro</param>
        ///<param name="fc>Recebe a fieldCampaign referente aos resultados</param> 
        private IList<MovingTimeSeriesValuesParseFromExcelView> readXLSFromProfileFileNewFormat(string fileNameAndPath, string monitoringStationName, FieldCampaign fc)
        {
            // Reads sheet 3 from row 3 of the newer profile layout. Each row gives the date in
            // column D, a number in column C that goes with every value, and the values mapped by
            // ParameterColumnProfileNewFormat.
            ILog log = LogManager.GetLogger(typeof(ExcelHandlerTORRENIA));
            log.Debug("XLS Parse: New TORRENIA Profile File");
            IList<MovingTimeSeriesValuesParseFromExcelView> result = new List<MovingTimeSeriesValuesParseFromExcelView>();

            try
            {
                ExcelApp = new ApplicationClass();
                oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                ExcelApp.DisplayAlerts = false;
                //Abre a terceira sheet
                Workbook = ExcelApp.Workbooks.Open(fileNameAndPath, 0, false, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
                // Index 3 is the third sheet of the workbook.
                WorkSheet = (Worksheet)Workbook.Sheets[3];

                try
                {
                    int row = 3;
                    //Percorre todas as Rows existentes para leitura dos TimeSeries
                    while (true)
                    {
                        // Columns A to AB are 28 cells, which covers the highest mapped index, 27.
                        Microsoft.Office.Interop.Excel.Range range = WorkSheet.get_Range("A" + row, "AB" + row);
                        System.Array arrayValues = (System.Array)range.get_Value(Type.Missing);
                        string[] stringValues = convertToStringArray(arrayValues);

                        //Vai executar enquanto a primeira coluna tem valor
                        if (stringValues[0] == "" || stringValues[0] == "NULL")
                            break;

                        // The date cell must parse, and nothing is added to it, since this layout
                        // has no day-count column.
                        DateTime nextDate = Convert.ToDateTime(stringValues[3]);

                        foreach (CalviNor.Shared.Domain.Parameter parameter in ParameterColumnProfileNewFormat.Keys)
                        {
                            double value = 0;
                            bool addValue = true;
                            try
                            {
                                // As in the older profile reader, a cell that does not parse or
                                // that equals one of the listed numbers is skipped without a log
                                // entry.
                                value = Convert.ToDouble(stringValues[ParameterColumnProfileNewFormat[parameter]]);
                                if (value == -2146826281 || value == -2146826246 || value == -2146826259 || value == -2146826288 || value == -2146826252 || value == -2146826265 || value == -2146826273)
                                    addValue = false;
                            }
                            catch (Exception e)
                            {
                                addValue = false;
                            }
                            try
                            {
                                // Column C (index 2) is the number passed with each value; if it
                                // is not numeric the value is dropped and a warning is logged with
                                // the parameter's line and column.
                                if (addValue)
                                    result.Add(new MovingTimeSeriesValuesParseFromExcelView(fc,
                                                                    parameter.DisplayName,
                                                                    monitoringStationName,
                                                                    Convert.ToDouble(stringValues[2]),
                                                                    nextDate,
                                                                    value,
                                                                    parameter.NumericDisplayFormat));
                            }
                            catch (Exception e)
                            {
                                log.Warn("Invalid char in XLS: \"" + Convert.ToString(stringValues[ParameterColumnProfileNewFormat[parameter]]) + "\"  parameter: " + parameter.Name + " in (line: " + row + "; column: " + ParameterColumnProfileNewFormat[parameter].ToString() + ")");
                            }
                        }

                        if (Marshal.IsComObject(range)) Marshal.ReleaseComObject(range);
                        range = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        row++;
                    }

                }
                catch (Exception e)
                {
                    log.Error("Error while reading values from excel: " + fileNameAndPath, e);
                    return null;
                }
                return result;
            }
            catch (Exception e)
            {
                log.Error("Parse excel files has failed in " + fileNameAndPath + "\n\n Exception:\n" + e);
                return null;
            }
        }


        /// <summary>
        /// Le o ficheiro de excel Química dos campos e retorna uma IList com todos os valores
        /// </summary> 
        ///<param name="fileNameAndPath">Recebe o nome do ficheiro excel a ler e o caminho</param>
        ///<param name="fieldCampaign">Recebe a fieldCampaign referente aos resultados</param> 
        public IList<TimeSeriesValuesParseFromExcelView> LoadChemistryFromXLS(string fileNameAndPath, FieldCampaign fieldCampaign)
        {
            // There is no second layout here and no catch of its own; the reader returns null on
            // failure, and closeExcel runs whether or not the read succeeded.
            IList<TimeSeriesValuesParseFromExcelView> viewList = readXLSFromChemistryFile(fileNameAndPath, fieldCampaign);
            closeExcel(fileNameAndPath);
            return viewList;
        }

        /// <summary>
        /// Le o ficheiro de excel Química dos campos e retorna uma IList com todos os valores
        /// </summary> 
        ///<param name="fileNameAndPath>Recebe o nome do ficheiro excel a ler e o caminho</param>
        ///<param name="fc>Recebe a fieldCampaign referente aos resultados</param> 
        private IList<TimeSeriesValuesParseFromExcelView> readXLSFromChemistryFile(string fileNameAndPath, FieldCampaign fc)
        {
            // Reads sheet 1 from row 2 as blocks. A row with anything in column A starts a block
            // and gives its date and frequency, and each following row with column A empty gives
            // one parameter name and one value for that block.
            ILog log = LogManager.GetLogger(typeof(ExcelHandlerTORRENIA));
            log.Debug("XLS Parse: Chemestry File");
            IList<TimeSeriesValuesParseFromExcelView> result = new List<TimeSeriesValuesParseFromExcelView>();

            try
            {
                ExcelApp = new ApplicationClass();
                oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                ExcelApp.DisplayAlerts = false;
                Workbook = ExcelApp.Workbooks.Open(fileNameAndPath, 0, false, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
                WorkSheet = (Worksheet)Workbook.Sheets[1];

                try
                {
                    int row = 2;
                    // frequency, frequencyNumber and samplingDatetime carry over from the last
                    // header row to every parameter row after it; a parameter row before any
                    // header gets null frequencies and the time the read started.
                    string frequency = null, frequencyNumber = null;
                    DateTime samplingDatetime = DateTime.Now;

                    while (true)
                    {
                        // Only columns A to F are read, six cells, indexes 0 to 5.
                        Microsoft.Office.Interop.Excel.Range range = WorkSheet.get_Range("A" + row, "F" + row);
                        System.Array arrayValues = (System.Array)range.get_Value(Type.Missing);
                        string[] stringValues = convertToStringArray(arrayValues);

                        //Vai executar enquanto a segunda coluna tem valor
                        if (stringValues[1] == "" || stringValues[1] == "NULL")
                            break;
                        //Se der algo na coluna A é linha com a monitorizacao e data
                        if (stringValues[0] != "")
                        {
                            // For a header row, column B holds the date and column F a frequency
                            // text that is split on '-'. The last piece becomes frequencyNumber,
                            // and the first one or two pieces, trimmed and joined with '-', become
                            // frequency. For example "X - Y - 2" gives frequency "X-Y" and number
                            // "2", while "X" alone gives "X" for both.
                            samplingDatetime = Convert.ToDateTime(stringValues[1]);
                            string[] frequencyArray = stringValues[5].Split(new Char[] { '-' });
                            frequencyNumber = frequencyArray[frequencyArray.Length - 1].Trim();
                            frequency = frequencyArray.Length<2? frequencyArray[0].Trim():frequencyArray[0].Trim()+"-"+frequencyArray[1].Trim();
                            // This extra increment, together with the one at the end of the loop,
                            // skips the row directly under a header, so after a header at row 2
                            // the next row read is row 4.
                            row = row + 1;
                        }
                        else
                        {
                            //a 2 coluna tem o nome do parametro 5 tem no valor
                            try
                            {
                                // For a parameter row, column B is used as the parameter name as
                                // it stands, without a lookup, and column F as the value; a value
                                // that does not parse is skipped without logging.
                                double value = Convert.ToDouble(stringValues[5]);
                                // frequency and frequencyNumber go in the positions where the
                                // matrix readers pass the station name and series type, and every
                                // value gets the fixed format "N3".
                                result.Add(new TimeSeriesValuesParseFromExcelView(fc,
                                                                    stringValues[1],
                                                                    frequency,
                                                                    frequencyNumber,
                                                                    samplingDatetime,
                                                                    value,
                                                                    "N3"));
                            }
                            catch (Exception e) 
                            {
                            } 
                        }
                        if (Marshal.IsComObject(range)) Marshal.ReleaseComObject(range);
                        range = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        row++;
                    }
                    System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;

                }
                catch (Exception e)
                {
                    log.Error("Error while reading values from excel: " + fileNameAndPath, e);
                    return null;
                }
                return result;
            }
            catch (Exception e)
            {
                log.Error("Parse excel files has failed in " + fileNameAndPath + "\n\n Exception:\n" + e);
                return null;
            }
        }


        /// <summary>
        /// Converte uma Array de objectos em Array de Strings com os valores limpos
        /// </summary> 
        ///<param name="values">Array de objectos</param>
        /// <returns>Retorna uma Array de strings deo objecto values mas so com os valores</returns>
        private static string[] convertToStringArray(System.Array values)
        {
            // Excel returns a multi-cell range as a one-based two-dimensional array. For the
            // single rows read here, values.Length equals the column count, so cell (1, i) goes to
            // index i-1. Empty cells become "" and others become trimmed text in the current
            // culture, which the readers have set to en-US.
            string[] theArray = new string[values.Length];
            for (int i = 1; i <= values.Length; i++)
            {
                if (values.GetValue(1, i) == null)
                    theArray[i - 1] = "";
                else
                    theArray[i - 1] = (values.GetValue(1, i)).ToString().Trim();
            }
            return theArray;
        }

        ///<summary>
        /// Fecha o ficheiro do excel e garante que oticheiro libertou ficará aberto
        ///</summary>
        private void closeExcel(string filename)
        {
            // The release order is sheet, workbook, then Quit on the application, then release of
            // the application. Collection runs afterwards so the runtime wrappers are finalised
            // and Excel can exit. If any step throws, the remaining steps are skipped and the failure
            // is only logged; the culture is restored in any case.
            try
            {
                if (Marshal.IsComObject(WorkSheet)) Marshal.ReleaseComObject(WorkSheet);
                WorkSheet = null;
                if (Marshal.IsComObject(Workbook)) Marshal.ReleaseComObject(Workbook);
                Workbook = null;
                ExcelApp.Quit();
                if (Marshal.IsComObject(ExcelApp)) Marshal.ReleaseComObject(ExcelApp);
                ExcelApp = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();

            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger(typeof(ExcelHandlerTORRENIA));
                log.Error("Failing closing file: " + filename + "\n Exception: \n", e);
            }
            finally
            {
                // This puts back the culture saved when the file was opened. For the new profile
                // layout this is the only place where it is restored. oldCI is null only when
                // Excel itself could not be started.
                if (oldCI != null) System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
            }
        }

        /// <summary>
        /// Retorna o Tipo de Serie Temporal referente ao angulo que ainda vem do excel
        /// </summary>
        /// <param name="xlsRead">String do angulo</param>
        /// <returns>Retorna o TimeSeriesType</returns>
        private TimeSeries.TimeSeriesTypes getTimeSeriesType(string xlsRead)
        {
            // The whole string is matched exactly and case-sensitively, so "s" or "S " gives
            // UNKNOWN; only S, M, F and C map to a known type.
            switch (xlsRead)
            {
                case "S":
                    return TimeSeries.TimeSeriesTypes.SEA;
                case "M":
                    return TimeSeries.TimeSeriesTypes.MIDDLE;
                case "F":
                    return TimeSeries.TimeSeriesTypes.BOTTOM;
                case "C":
                    return TimeSeries.TimeSeriesTypes.COASTER;
                default: return TimeSeries.TimeSeriesTypes.UNKNOWN;
            }
        }

        /// <summary>
        /// Retorna o texto sem espaços em branco
        /// </summary>
        /// <param name="str">Texto que se pretende remover os espaços em branco</param>
        /// <returns>Texto sem espaços em branco</returns>
        private string removeWhiteSpace(string str)
        {
            try
            {
                // The pattern matches runs of whitespace, empty runs included, and replacing them
                // with nothing removes every space, tab and line break, so "a b c" becomes "abc".
                // A null argument makes Replace throw, and the catch returns the null as it came.
                Regex whiteSpaceRex = new Regex(@"\s*");
                return whiteSpaceRex.Replace(str, string.Empty);
            }
            catch (Exception e)
            {
                return str;
            }
        }
        /// <summary>
        /// Retorna uma lista com as estações e timeseries com datas iguais das estações existente para adicionar
        /// </summary>
        /// <param name="monitoringStationsXLS">Array de estações do excel</param>
        /// <returns>Retorna a lista com as estações/timeseries que têm data igual</returns>
        public IList<TimeSeries> SimultaneosDatesForTimeSeries(IList<CalviNor.Shared.Domain.MonitoringStation> monitoringStationsXLS)
        {
            // Returns the series from the spreadsheet for which a stored series already exists
            // with the same parameter, station, series type and start and end instants, so the
            // caller can see which would overlap stored data. A series without values is never
            // checked.
            IList<TimeSeries> result = new List<TimeSeries>();
            foreach (CalviNor.Shared.Domain.MonitoringStation ms in monitoringStationsXLS)
            {
                foreach (TimeSeries ts in ms.TimeSeries)
                {
                    if (ts.Values.Count > 0)
                    {
                        // A new session scope is opened and disposed for each series checked, so
                        // each query runs in its own scope.
                        using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope())
                        {
                            SharedDAL dalSession = new SharedDAL(scope);
                            // The in-memory series is added, not the stored match, and it is added
                            // once however many stored matches there are.
                            if (dalSession.TimeSeries.GetByParameterMonitoringStationAndDate(ts.Parameter, ms, ts.TimeSeriesType, (DateTime)ts.StartInstant, (DateTime)ts.EndInstant).Count > 0)
                                result.Add(ts);
                        }
                    }
                }
            }
            return result;

        }

        /// <summary>
        /// Retorna uma lista com as estações e movingtimeseries com datas iguais das estações existente para adicionar
        /// </summary>
        /// <param name="monitoringStation">Estação do excel</param>
        /// <param name="stationName">Nome da estação</param>
        /// <returns>Retorna a lista com as estações que têm data igual</returns>
        public IList<MovingTimeSeries> SimultaneosDatesForMovingTimeSeries(MonitoringStation monitoringStation, string stationName)
        {
            // Only the first moving series of the station is checked, so the result holds at most
            // one item; a station with no moving series throws on this index.
            IList<MovingTimeSeries> result = new List<MovingTimeSeries>();
            MovingTimeSeries mts = monitoringStation.MovingTimeSeries[0];
            
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                SharedDAL dalSession = new SharedDAL(scope);
                // The station is looked up in the database by its name and station type, and
                // stored moving series are then matched on parameter, that stored station and
                // start instant only.
                if (dalSession.MovingTimeSeries.GetByParameterMonitoringStationAndDate(mts.Parameter, dalSession.MonitoringStation.GetByNameAndType(monitoringStation.Name,monitoringStation.StationType), (DateTime)mts.StartInstant).Count > 0)                                
                    result.Add(mts);
            }            
            return result;
        }

        #endregion
    }
}
