/*
 * Builds lists of stations and parameters from semicolon-separated text files in the application's
 * base directory, each read as UTF-7. Stations come from two files read in turn, meteorological
 * first and hydrometric second, each line giving one station whose fields are picked by position.
 * Parameters come from a third file and are sorted by name. Nothing is caught here, so a missing
 * file, a short line or a non-numeric id ends the load with an exception to the caller.
 */
using System;
using System.IO;
 
using System.Linq;
using System.Text;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.Shared.Domain;
using System.Collections.Generic;
using CalviNor.EnvironmentalMonitoring.Business.Views;
using CalviNor.Utils;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.EnvironmentalMonitoring.Business
{
  public  static class CYVOLORImportFiles
    {
       public static IList<CyvolorMonitoringStation> LoadCyvolorMonitoringStationFromFile()
        {
           
            IList<CyvolorMonitoringStation> y = new List<CyvolorMonitoringStation>();
            string strLine;
            string[] values;

            string[] x = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CyvolorMeteoMonitoringStations.txt"), Encoding.UTF7);
            // Every line is treated as a station and none is skipped, so a header or blank line
            // makes the field indexing or Convert.ToInt64 throw; a line needs at least 22 fields.
            for (int a = 0; a < x.Length; a++)
            {
                strLine = x[a];
                //ID(ROW ID);ID (CLIENTE);TIPO PROTECÇÃO;X_CART_M NY(CADS) (M);Y_CART_M NY(CADS) (M);ALTITUDE (m);CODIGO CYVOLOR;LATITUDE (Last);LONGITUDE(Last);CODIGO CYVOLOR - HOMOLOGADO;Localização (Concelho);Localização (Distrito);Localização (Freguesia);Localização (Lugar);OBSERVACOES;CODIGO DA BACIA;CODIGO DO SUBSISTEMA;DATA INICIAL;DATA FINAL;AMBIENTE_PROTECCAO;ESTADO;ESTADO DADOS TEMPO REAL;TIPO ESTAÇÃO;
                values = strLine.Split(new char[] { ';' });
                double latitude;
                double longitude;
                double altitude;
                bool isProtectedEnvironment;
                bool isOpen;

                // A "-" in a coordinate field means no value and gives 0; other values are
                // converted with the pt-PT culture, whose decimal separator is a comma. Counting
                // from 0, latitude comes from field 7, longitude from field 4 and altitude from
                // field 3.
                if (values[7] == "-")
                {
                    latitude = 0;
                }
                else  latitude = NumberConverter.ConvertToDouble(values[7], "pt-PT");

                if (values[4] == "-")
                {
                    longitude = 0;
                }
                else longitude = NumberConverter.ConvertToDouble(values[4], "pt-PT");

                if (values[3] == "-")
                {
                    altitude = 0;
                }
                else altitude = NumberConverter.ConvertToDouble(values[3], "pt-PT");

                // Only the exact upper-case text "SIM" marks a protected environment; any other
                // text, including lower case or padding, gives false.
                if (values[20] == "SIM")
                    isProtectedEnvironment = true;
                else
                    isProtectedEnvironment = false;

                isOpen = false;
                // A station counts as open only for the exact states "ACTIVA" and "ACTIVA (EDP)";
                // every other state leaves it closed.
                if (values[21] == "ACTIVA" || values[21] == "ACTIVA (EDP)")  isOpen = true;

                // Field 1 must be an integer, or Convert.ToInt64 throws. This is the constructor
                // call that also takes altitude.
                CyvolorMonitoringStation station = new CyvolorMonitoringStation(values[2], values[0],
                   Convert.ToInt64(values[1]), altitude, longitude, latitude, isProtectedEnvironment,isOpen);
                station.StationType = MonitoringStation.MonitoringStationTypes.Meteo;
                y.Add(station);
            }

            x = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CyvolorHidroMonitoringStations.txt"), Encoding.UTF7);
            for (int a = 0; a < x.Length; a++)
            {
                strLine = x[a];
                //ID(ROW ID);
                //ID (CLIENTE);
                //TIPO PROTECÇÃO;X_CART_M_NAD27_SAD69;
                //Y_CART_M_NAD27_SAD69;
                //ALTITUDE;
                //CODIGO CYVOLOR;
                //LATITUDE;
                //LONGITUDE;
                //CODIGO CYVOLOR - HOMOLOGADO;Localização (Concelho);
                //Localização (Distrito);
                //Localização (Freguesia);
                //Localização (Lugar);
                //OBSERVAÇÕES;
                //CODIGO DA BACIA;
                //CODIGO DO SUBSISTEMA;
                //DATA INICIAL;DATA FINAL;
                //AMBIENTE_PROTECCAO;ESTADO;
                //ESTADO DADOS TEMPO REAL;
                //TIPO ESTAÇÃO;
                values = strLine.Split(new char[] { ';' });
                double latitude;
                double longitude;
                bool isProtectedEnvironment;
                bool isOpen;

                // Hydrometric coordinates have their commas turned into dots and are read with the
                // invariant culture, so "38,71" becomes 38.71. Here latitude is field 4 and
                // longitude field 3, and no altitude is read.
                if (values[4] == "-")
                {
                    latitude = 0;
                }
                else latitude = NumberConverter.ConvertToDouble(values[4].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

                if (values[3] == "-")
                {
                    longitude = 0;
                }
                else longitude = NumberConverter.ConvertToDouble(values[3].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

                if (values[20] == "SIM")
                    isProtectedEnvironment = true;
                else
                    isProtectedEnvironment = false;

                isOpen = false;
                if (values[21] == "ACTIVA" || values[21] == "ACTIVA (EDP)") isOpen = true;

                // Takes the same id fields as the meteorological stations, but goes through the
                // constructor without altitude.
                CyvolorMonitoringStation station = new CyvolorMonitoringStation(values[2], values[0],
                   Convert.ToInt64(values[1]), longitude, latitude, isProtectedEnvironment, isOpen);
                station.StationType = MonitoringStation.MonitoringStationTypes.Hidro;
                y.Add(station);
            }

            return y;
        }

       /// <summary>
       /// Each line is an id and a name separated by ';'. The list is returned sorted by CyvolorName.
       /// </summary>
       public static IList<CyvolorParameter> LoadCyvolorParametersFromFile()
       {
           IList<CyvolorParameter> parametersList = new List<CyvolorParameter>();
           string strLine;
           string[] values;

           string[] parameters = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Parameters.txt"), Encoding.UTF7);
           for (int i = 0; i < parameters.Length; i++)
           {
               strLine = parameters[i];
               values = strLine.Split(new char[] { ';' });
               // Each line needs an integer first field and a second field. Further fields are
               // ignored, and a line without ';' makes values[1] throw.
               CyvolorParameter newParameter = new CyvolorParameter(Convert.ToInt64(values[0]), values[1]);
               parametersList.Add(newParameter);
           }

           // OrderBy is stable, so parameters with equal names keep their file order; names are
           // compared with the default, culture-sensitive string comparer.
           return parametersList.OrderBy(delegate(CyvolorParameter ip)
           { return ip.CyvolorName; }).ToList<CyvolorParameter>();
       }


    }
}
