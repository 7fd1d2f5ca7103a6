/*
 * Merges moving time series into a monitoring station's stored data. The first method copies each
 * series from a temporary station whose parameter and date the stored station lacks. The second
 * method finds or creates the station's series for a parameter and replaces that series' values
 * inside the new series' time window with the new values.
 */
using System;
using PT.FrameworkIntegration.DAL;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using System.Linq;

namespace CalviNor.Shared.Business
{
  public static class MovingTimeSeriesHandler
  {
    #region InsertMovingTimeSeriesInDataBase
    /// <summary>
    /// Returns how many series from msTemp were added to msDB; existing ones are skipped, and msDB
    /// is saved even when the count is 0.
    /// </summary>
    public static int InsertMovingTimeSeriesInDataBase( MonitoringStation msDB, MonitoringStation msTemp )
    {
      int count = 0;
      using ( ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope() )
      {
        var dal = new SharedDAL( scope );

        foreach ( MovingTimeSeries mtsTmp in msTemp.MovingTimeSeries )
        {
          // A series counts as a duplicate by parameter and date alone, so a temporary series with
          // other values but the same key is ignored.
          if ( msDB.GetMovingTimeSeriesByParameterAndDate( mtsTmp.Parameter, mtsTmp.Date ) == null )
          {
            msDB.AddMovingTimeSeries( mtsTmp );
            count++;
          }
        }
        scope.SaveOrUpdate( msDB );
      }
      return count;
    }
    #endregion

    #region BestMovingTimeSeriesToDataBase()
    public static void BestMovingTimeSeriesToDataBase( ISessionScope sc, MonitoringStation station, MovingTimeSeries newSeries )
    {
      // Both instants must have values; .Value on an empty nullable throws.
      var startInsert = newSeries.StartInstant.Value;
      var endInsert = newSeries.EndInstant.Value;

      // SingleOrDefault throws if the station holds more than one series with this parameter ID.
      MovingTimeSeries series = station.MovingTimeSeries.Where( mts => mts.Parameter.ID == newSeries.Parameter.ID ).SingleOrDefault();
      if( series == null )
      {
        series = new MovingTimeSeries( station, newSeries.Parameter, startInsert );
        station.AddMovingTimeSeries( series );
        sc.SaveOrUpdate( station );
      }

      if( series.Values.Count > 0 )
      {
        // Bounds are inclusive: for a 10:00–12:00 window, stored values at 10:00 and 12:00 are
        // replaced, while 12:01 is kept. ToList copies the matches first, so removing values does
        // not change the collection being enumerated.
        var toRemove = series.Values.Where( obj => obj.DateTime >= startInsert && obj.DateTime <= endInsert ).ToList();
        foreach( MovingTimeSeriesValue mtsV in toRemove )
          series.RemoveSeriesValues( mtsV );
      }

      //insert values
      series.AddSeriesValues( newSeries.Values );
      sc.SaveOrUpdate( series );
    }
    #endregion
  }
}
