/*
 * Static entry points that talk to the licensing and usage server through RestAPI. They fetch a
 * newer license serial for this machine and write it to the local license file, send usage or
 * crash reports built from the current LicenseManager state, and ask for the latest application
 * version and its download location. Each method creates its own RestAPI with the default base
 * URL, so nothing is kept between calls. Failures are handled inside each method: license updates
 * and reports log the exception, and the version queries return an empty string.
 */
using CalviNor.LicenseGenerator.Domain;
using CalviNor.LicenseManager;
using Common.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace CalviNor.Server.RestAPIClient
{
    public static class BigBrother
    {
        /// <summary>
        /// Returns true only when the server lists an emission for this product whose major version
        /// matches and whose serial differs from the one currently loaded. The new serial is then
        /// written as the whole content of the product's default license file. Every other outcome
        /// returns false, including an exception, which is logged. For example, productMajorVersion
        /// "3" matches an emission Version of "3.2.1", because only the text before the first dot
        /// is compared.
        /// </summary>
        public static bool UpdateLicenseFromServer(LicenseHelper.CalviNorProducts product, string productMajorVersion)
        {
            try
            {
                RestAPI api = new RestAPI();

                // The MacAdress, BIOS and ProcessorID values gathered here become the query keys
                // the server uses to look up emissions for this machine.
                LicenseInformation creationInformations = LicenseHelper.CreateLicenceInformation();
                // Product is set here so that the validity check below and the license file path
                // both use the caller's product.
                creationInformations.Product = product;

                IList<LicenseEmission> emissions = api.GetLicenseEmissionForMachine(creationInformations.MacAdress,
                                                                                    creationInformations.BIOS,
                                                                                    creationInformations.ProcessorID,
                                                                                    product.ToString());

                // An empty list means the server has no emission for this machine, so false is
                // returned and the file is left untouched.
                if (emissions.Count > 0)
                {
                    // The newest EmissionDate wins among emissions that are valid for the product
                    // and whose first dot-separated Version part equals productMajorVersion as
                    // plain text, so "03" does not match "3". No match gives null.
                    LicenseEmission emission = emissions.OrderByDescending(x => x.EmissionDate)
                                                        .FirstOrDefault(x => x.IsValidForApplication(creationInformations.Product.ToString()) &&
                                                                             x.Version.Split('.')[0].Equals(productMajorVersion));

                    // An equal serial is skipped, so the file is not rewritten and true is not
                    // reported when the loaded license is already current.
                    if (emission != null && !string.IsNullOrEmpty(emission.SerialNumber) &&
                        emission.SerialNumber != LicenseManager.LicenseManager.Instance.LicenseSerialNumber)
                    {
                        // WriteAllText replaces the whole file. Nothing here reloads
                        // LicenseManager, so the true result is the caller's only sign that a new
                        // serial is on disk.
                        File.WriteAllText(LicenseManager.LicenseManager.GetDefaultLicenseFilePath(creationInformations.Product),
                                          emission.SerialNumber);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(BigBrother)).Error("Error updating license from server.", ex);
            }
            return false;
        }

        /// <summary>
        /// Sent on a separate task so the caller is not blocked by the network call. Usage time is
        /// 0 at startup.
        /// </summary>
        public static void ReportUsageStartup(string optional)
        {
            Task.Factory.StartNew(() => ReportUsage(UsageReport.ReportType.STARTUP, optional, 0));
        }

        /// <summary>
        /// Runs synchronously, so the report has been sent or has failed before this returns.
        /// </summary>
        public static void ReportUsageShutDown(string optional, long totalUsageTime)
        {
            ReportUsage(UsageReport.ReportType.SHUTDOWN, optional, totalUsageTime);
        }

        /// <summary>
        /// Like startup, this is queued on a task so periodic reporting does not block the caller.
        /// </summary>
        public static void ReportUsagePeriodic(string optional, long totalUsageTime)
        {
            Task.Factory.StartNew(() =>  ReportUsage(UsageReport.ReportType.PERIODIC, optional, totalUsageTime));
        }

        /// <summary>
        /// Synchronous like shutdown, with zero usage time.
        /// </summary>
        public static void ReportCrash(string optional)
        {
            ReportUsage(UsageReport.ReportType.CRASH, optional, 0);
        }

        /// <summary>
        /// Builds a UsageReport from the LicenseManager singleton and the entry assembly version,
        /// then posts it. Any exception, including a missing entry assembly, is logged and
        /// swallowed, so reporting cannot break the caller or fault the background task.
        /// </summary>
        private static void ReportUsage(UsageReport.ReportType type, string optional, long totalUsageTime)
        {
            try
            {
                IRestAPI api = new RestAPI();
                UsageReport report = new UsageReport();
                report.LicenseSerialNumber = LicenseManager.LicenseManager.Instance.LicenseSerialNumber;
                report.Timestamp = DateTime.Now;
                report.TotalUsageTime = totalUsageTime;
                report.Type = type;
                report.Optional = optional;
                report.Application = LicenseManager.LicenseManager.Instance.LicenseStatus;
                AssemblyName assemName = new AssemblyName(Assembly.GetEntryAssembly().FullName);

                report.ApplicationVersion = assemName.Version.ToString();

                // NumericalModelsList is always sent empty. PluginsList ends up as each plugin
                // followed by ';', so plugins A and B give "A;B;" with a trailing separator, and
                // no plugins leaves "".
                report.NumericalModelsList = "";
                report.PluginsList = "";
                foreach (var item in LicenseManager.LicenseManager.Instance.GetLicensedPlugins())
                {
                    report.PluginsList += item + ";";
                }

                // PostReportUsage prefixes the machine name to Optional before sending.
                api.PostReportUsage(report);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(BigBrother)).Error("Error on Report Usage", ex);
            }          
        }

        /// <summary>
        /// Returns the server's version text for the current serial, or an empty string if the
        /// request throws.
        /// </summary>
        public static string GetLatestAvailableVersion()
        {
            RestAPI api = new RestAPI();
            try
            {
                return api.GetLatestApplicationVersion(LicenseManager.LicenseManager.Instance.LicenseSerialNumber);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same pattern as GetLatestAvailableVersion, but for the download location of the latest
        /// version.
        /// </summary>
        public static string GetLatestAvailableVersionUrl()
        {
            RestAPI api = new RestAPI();
            try
            {
                return api.GetLatestApplicationVersionUrl(LicenseManager.LicenseManager.Instance.LicenseSerialNumber);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
