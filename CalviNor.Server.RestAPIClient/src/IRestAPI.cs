/*
 * Declares the operations a client uses to talk to a remote REST service. It has a settable base
 * address, and methods that read model domains, simulations, HDF datasets, grid data, parameters,
 * monitoring stations and time series. Other methods send or fetch demo files, usage and crash
 * reports, application versions, license requests and emissions, help topics and boom simulations.
 * Every member is synchronous: results come back as lists, DateTime arrays, strings, a count, or
 * nothing.
 */
using System;
using System.Collections.Generic;
using CalviNor.LicenseGenerator.Domain;
using CalviNor.Shared.Domain;
using UsageReport = CalviNor.LicenseGenerator.Domain.UsageReport;
using CalviNor.Utils;
using MOHID.Operational.Business.Views;
using MOHID.Operational.Domain;
using MOHID.Studio.Domain;

namespace CalviNor.Server.RestAPIClient
{
    /// <summary>
    /// interface defining the methods accessible 
    /// from an external restfull APi
    /// </summary>
    public interface IRestAPI
    {
        /// <summary>
        /// Read-write, so callers can point an existing client at another server address.
        /// </summary>
        string BaseUrl { get; set; }
        
		IList<ModelDomain> GetAllModelDomain();

        IList<Simulation> GetAllSimulation();

        /// <summary>
        /// The time window comes back as a bare DateTime array, so the element count and order are
        /// set by the implementation, not this signature.
        /// </summary>
        DateTime[] GetAvailableSimulationTimeWindow(int simulationId);

        IList<HDFDataSet> GetAllAvailableDataSetInPeriod(long modelDomainId, long parameterId, DateTime start, DateTime end);

        DateTime[] GetAvailableHDFDataSetTimeWindow(long modelDomainId, long parameterId);

        IList<GridData> GetGridDataInHDFDataSets(IList<long> dataSetsId);

        IList<Parameter> GetAllParameters();

        IList<Parameter> GetAllParametersByModelDomain(long id);

		IList<MonitoringStation> GetAllMonitoringStation();

        /// <summary>
        /// Monitoring station ids are int here, while parameter and model domain ids elsewhere are
        /// long.
        /// </summary>
        IList<TimeSeries> GetAllTimeSeriesByMonitoringStation(int id);

        IList<TimeSeries> GetAllTimeSeriesByParameter(long id);

        IList<TimeSeries> GetAllAvailableTimeSeriesInPeriod(long modelDomainId, long parameterId, DateTime start, DateTime end);

        /// <summary>
        /// This lookup takes names as strings plus a numeric station type instead of ids.
        /// </summary>
        IList<TimeSeriesValue> GetByMonitoringStationParameterAndModelDomain(string monitoringStation, int monitoringStationType, string parameter, string modelDomain, DateTime start, DateTime end);

        DateTime[] GetAvailableTimeSeriesTimeWindow(long timeSeriesId);

        long GetTimeSeriesNumberOfValues(long timeSeriesId, DateTime start, DateTime end);

        IList<OnlineDemoFile> GetAllDemoFiles();

        /// <summary>
        /// Overload that adds a version string to the parameterless form.
        /// </summary>
        IList<OnlineDemoFile> GetAllDemoFiles(string version);

        void PostOnlineDemoFile(OnlineDemoFile onlineDemoFile);

        void PostOnlineDemoFile(OnlineDemoFile onlineDemoFile, string version);

        void PostReportUsage(UsageReport report);

        void PostCrashReport(UsageReport report, string crashDescription);

        string GetLatestApplicationVersion(string applicationVersion);

        string GetLatestApplicationVersionUrl(string applicationVersion);

        void PostLicenseRequest(string requestContent, string licenseRequestCode);

        LicenseEmission GetLicenseInformationForRequest(string requestCode);

        WikiHelpTopic GetHelpTopic(string windowName);

        void ForceRefreshHelpTopics();

        void PostNewBoomSimulation(BoomSimulationConfig boomConfig);

        string GetBoomLocationInWKT(int simulationId, DateTime simulationInstant);

        string GetParticleLocationInWKT(int simulationId, DateTime simulationInstant);

        /// <summary>
        /// Several separate machine identifiers are passed as strings.
        /// </summary>
        IList<LicenseEmission> GetLicenseEmissionForMachine(string macaddress, string bios, string processorId, string globalCalviNorLicenseManagerLicenseHelperCalviNorProducts);
    }
}
