/*
 * Validation helpers that each return the message of the first failed check, or an empty string
 * when the object passes. Uniqueness checks scan the supplied list and skip the object itself
 * through Equals, so re-validating an entry already in the list does not clash with itself.
 * ValidateActionServer also normalises the remote URL, writing the change back to the server
 * object.
 */
using System.Collections.Generic;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using System.Linq;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Shared.Business
{
  public static class ObjectValidator
  {
    public static string ValidateMonitoringStation( MonitoringStation monitoringStation, IList<MonitoringStation> allStations )
    {
      if( string.IsNullOrEmpty( monitoringStation.Name ) )
        return "No name given";

      // Names are compared with ==, which is case-sensitive, so "Station A" and "station a" can
      // coexist.
      if( allStations.Where( ms => !ms.Equals( monitoringStation ) && ms.Name == monitoringStation.Name ).Count() > 0 )
      {
        return "A Monitoring Station with the same name already exists";
      }
      return string.Empty;
    }

    public static string ValidateTimeSeries( TimeSeries timeSeries, IList<TimeSeries> allTimeSeries )
    {
      if( timeSeries.MonitoringStation == null )
        return "Monitoring Station is not selected";

      if( timeSeries.Parameter == null )
        return "Parameter is not selected";

      return string.Empty;
    }


    public static string ValidateParameter( Parameter parameter, IList<Parameter> allParameters )
    {
      if( string.IsNullOrEmpty( parameter.Name ) )
        return "No name given";

      if( string.IsNullOrEmpty( parameter.DisplayName ) )
        return "No display name given";

      // The checks run in order: empty name, empty display name, duplicate name, then duplicate
      // display name. Only the first failure is reported.
      if( allParameters.Where( param => !param.Equals( parameter ) && param.Name == parameter.Name ).Count() > 0 )
      {
        return "A parameter with the same name already exists";
      }

      if( allParameters.Where( param => !param.Equals( parameter ) && param.DisplayName == parameter.DisplayName ).Count() > 0 )
      {
        return "A parameter with the same display name already exists";
      }

      return string.Empty;
    }

    public static string ValidateActionServer( ActionServer server, IList<ActionServer> allActionServers )
    {
      if( !string.IsNullOrEmpty( server.RemoteHostURL ) && !server.RemoteHostURL.EndsWith( "/" ) )
      {
        server.RemoteHostURL = server.RemoteHostURL + @"/";
      }

      if( string.IsNullOrEmpty( server.Name ) )
        return "No name given";

      if( string.IsNullOrEmpty( server.Description ) )
        return "No description given";

      if( string.IsNullOrEmpty( server.RemoteHostURL ) )
        return "No Remote URL given";


      if( allActionServers.Where( param => !param.Equals( server ) && param.Name == server.Name ).Count() > 0 )
      {
        return "An Action Server with the same name already exists";
      }
      return string.Empty;
    }

    public static string ValidateMovingTimeSeries( MovingTimeSeries movingTimeSeries, IList<MovingTimeSeries> listOfMovingTimeSeries )
    {
      if (movingTimeSeries.Parameter == null)
        return "Parameter is not selected";

      // The uniqueness key is the pair of station name and parameter name, compared as strings
      // rather than as object references.
      if( listOfMovingTimeSeries.Where( movingTS => !movingTS.Equals( movingTimeSeries ) && movingTS.MonitoringStationName == movingTimeSeries.MonitoringStationName && movingTS.ParameterName == movingTimeSeries.ParameterName ).Count() > 0 )
      {
        return "There is already a moving timeseries for this monitoring station with this parameter.";
      }
      return string.Empty;
    }

    public static string ValidateMovingTimeSeriesValues( MovingTimeSeries movingTimeSeries, IList<MovingTimeSeries> movingTimeSeriesList )
    {

      return string.Empty;
    }

    public static string ValidateSimulationScenario( SimulationScenario domainObject, IList<SimulationScenario> domainObjects )
    {
      // A null object yields a message here instead of an exception from reading Name.
      if( domainObject == null )
        return "No domain given";

      if( string.IsNullOrEmpty( domainObject.Name ) )
        return "The field name cannot be empty";

      return string.Empty;
    }
  }
}
