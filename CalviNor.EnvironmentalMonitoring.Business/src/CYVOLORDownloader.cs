/*
 * Fetches one station's readings for one parameter over a date range from an HTML page and turns
 * them into a TimeSeries. A first request to the site's root only gathers session cookies, and the
 * data request then reuses them. The returned page is scanned twice with regular expressions, once
 * for centred date cells and once for right-aligned value cells, and the two lists are paired by
 * position. Each value is multiplied by multiplicationFactor and then has addValue added; a
 * failure outside the value loop is logged and turns the result into null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CalviNor.Shared.Domain;
using System.Net;
using System.IO;

using System.Text.RegularExpressions;
using Common.Logging;
using System.Globalization;

namespace CalviNor.EnvironmentalMonitoring.Business
{

    public static class CYVOLORDownloader
    {
        public static TimeSeries DownloadTimeSeries(CalviNor.EnvironmentalMonitoring.Domain.CyvolorMonitoringStation station, 
            CalviNor.EnvironmentalMonitoring.Domain.CyvolorParameter parameter, DateTime start, DateTime end, double multiplicationFactor, double addValue)
        {
            ILog log = LogManager.GetLogger(typeof(CYVOLORDownloader));
            try
            {
                // Dates are written day first. The Replace below turns any '-' separator that the
                // culture produced into '/'.
                // The SNIRH site's address is the appSetting "SNIRH URL" (a local stand-in here), by default http://snirh.pt/.
                string host = System.Configuration.ConfigurationManager.AppSettings["SNIRH URL"] ?? "http://snirh.pt/";
                string urlString = host + @"snirh/_dadosbase/site/janela_verdados.php?sites=" + station.CyvolorID.ToString() + 
                    @"&pars=" + parameter.CyvolorID.ToString() + @"&tmin=" + start.ToString("dd/MM/yyyy") + @"&tmax=" + end.ToString("dd/MM/yyyy");

                urlString = urlString.Replace('-', '/');
                System.Uri url = new System.Uri(urlString);
               
                // The home page body is read to the end and thrown away; only the cookies the
                // server sets on this request matter, and they go along with the data request.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(host));
                httpWebRequest.CookieContainer = new CookieContainer(); // Enable cookies
                using (WebResponse homePage = httpWebRequest.GetResponse()) { new StreamReader(homePage.GetResponseStream()).ReadToEnd(); }
                CookieContainer cookies = httpWebRequest.CookieContainer;
 
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.CookieContainer = cookies;

                HttpWebResponse httpWebResponse = (HttpWebResponse) httpWebRequest.GetResponse();

                StreamReader r = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF7 );
   
                string content = r.ReadToEnd();
                // Each response is closed, or its connection stays taken (two per host) and later requests time out.
                httpWebResponse.Close();

                string start_Tag = "<td nowrap=\"nowrap\" align=\"center\" class=\"tbl_val\">";
                string end_Tag = "</td>";
                // The lazy (.|\n)*? stops at the first closing </td>, so each match is exactly one
                // cell even when its text spans lines; a greedy form would swallow every cell up
                // to the last </td>.
                Regex rx = new Regex(start_Tag + "((.|\n)*?)" + end_Tag, RegexOptions.IgnoreCase);

                IList<DateTime> dates = new List<DateTime>();

                foreach (Match match in rx.Matches(content))
                {
                    string tmp = match.Value.Replace(start_Tag, "").Replace(end_Tag, "");
                    // The pt-PT culture reads the day first, so "05/03/2010" becomes 5 March 2010;
                    // a cell that does not parse throws here, and the outer catch returns null for
                    // the whole series.
                    DateTime newDate = DateTime.Parse(tmp, new CultureInfo("pt-PT", false));
                    dates.Add(newDate);
                }

                start_Tag = "<td align=\"right\" class=\"tbl_val\">";
                end_Tag = "</td>";
                rx = new Regex(start_Tag + "((.|\n)*?)" + end_Tag, RegexOptions.IgnoreCase);

                IList<Double> values = new List<Double>();

                try
                {
                    foreach (Match match in rx.Matches(content))
                    {
                        
                        try
                        {
                            string tmp = match.Value.Replace(start_Tag, "").Replace(end_Tag, "");

                            double value;

                            // The TryParse result is not checked, so a cell that fails to parse
                            // still adds 0, which keeps values aligned with dates.
                            // NumberStyles.Any with en-US accepts a comma group separator, so
                            // "1,234.5" gives 1234.5.
                            double.TryParse(tmp, NumberStyles.Any, new CultureInfo("en-US"), out value);
                            values.Add(value);
                        }
                        catch (Exception ex)
                        {
                            log.Error("Failure adding values. (Problems in conversion?)." + ex);
                        }

                     }
                }
                catch (Exception ex)
                {
                    log.Warn("Error while getting the CYVOLOR values:" + ex);
                }
 
                TimeSeries timeSeries = new TimeSeries(parameter.Parameter ,((MonitoringStation) station).Location ) ;
 
                // Values are taken by the date's index, so with fewer value cells than date cells
                // the indexing throws and null is returned; extra value cells are ignored. With
                // factor 2 and addValue 1, a reading of 12.5 is stored as 26.
                for(int i = 0 ; i < dates.Count;i++)
                {
                    timeSeries.AddSeriesValue(new TimeSeriesValue(dates[i], values[i]*multiplicationFactor + addValue));
                }
                 
                return timeSeries;

           }
            catch (Exception ex)
            {
                log.Error("Error downloading CYVOLOR values: " + ex);
                return null;
            }
        }
    }
}
