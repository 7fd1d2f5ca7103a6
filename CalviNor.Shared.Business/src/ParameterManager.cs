/*
 * Singleton holding a static in-memory cache of parameters that sits beside the database. Init and
 * InitDefault load the cache from the database. The CheckParameterExistence overloads look a name
 * up in the database and, if it is missing, save a new parameter whose display name equals its
 * name and add it to the cache. GetByName serves lookups from the cache and adds an unsaved
 * placeholder for an unknown name. UpdateParameterList saves unknown parameters and reloads the
 * cache around the save.
 */
using System.Collections.Generic;
using System.Linq;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;
using Common.Logging;
using System.Diagnostics;


namespace CalviNor.Shared.Business
{
  public sealed class ParameterManager
  {
    #region Private members
      
    public const string ChannelFlow = "channel flow";
    /// <summary>
    /// Several methods replace this field with a fresh list rather than changing the old one, so a
    /// reference taken before a reload keeps pointing at the old list.
    /// </summary>
    private static IList<Parameter> parameters = new List<Parameter>();
    #endregion

    private static ParameterManager instance = null;

    public static ParameterManager Instance
    {
      get
      {
        // Created lazily on first access; the cache stays empty until Init or InitDefault is
        // called.
        if( instance == null )
        {
          instance = new ParameterManager();
        }
        return instance;
      }
    }

    public void Init()
    {
      using( var scope = BDManagerBaseClass.Instance.NewISessionScope() )
      {
        var dal = new SharedDAL( scope );
        parameters = parameters = dal.Parameter.GetAll();
      }      
    }
    
    /// <summary>
    /// The lookup goes to the database, not the cache. The cache is appended to only when a new
    /// parameter is saved, so a stored parameter that is missing from the cache is returned without
    /// being cached.
    /// </summary>
    public Parameter CheckParameterExistence( ISessionScope scope, string parameterName )
    {
      var dal = new SharedDAL( scope );
      var parameter = dal.Parameter.GetByName( parameterName );
      if( parameter == null )
      {
        parameter = new Parameter( parameterName, parameterName );
        scope.Save( parameter ); 
        parameters.Add( parameter );
      }
      return parameter;
    }

    /// <summary>
    /// Only the incoming parameter's Name is used, so a newly saved parameter gets that name as its
    /// display name, not the given one's display name.
    /// </summary>
    public Parameter CheckParameterExistence( ISessionScope scope, Parameter parameter )
    {
      var dal = new SharedDAL(scope);
      var param = dal.Parameter.GetByName(parameter.Name);
      if (param == null)
      {
        param = new Parameter(parameter.Name, parameter.Name);
        scope.Save(param);
        parameters.Add(param);
      }
      return param;
    }

    /// <summary>The stored parameter of this name, saved (display name = name) first if the database lacks it.</summary>
    public Parameter CheckParameterExistenceInDb( ISessionScope scope, string parameterName )
    {
      return CheckParameterExistence( scope, parameterName );
    }

    /// <summary>The stored parameter of the given one's name, saved first if the database lacks it.</summary>
    public Parameter CheckParameterExistenceInDb( ISessionScope scope, Parameter parameter )
    {
      return CheckParameterExistence( scope, parameter );
    }

    public void AddParameterToDatabase(ISessionScope scope, Parameter parameter)
    {
        // Only unsaved parameters (ID 0) may be added; one the cache already holds (GetByName's
        // unsaved ones) is not added to it again.
        if (parameter.ID != 0)
            throw new System.InvalidOperationException("This should not happen!");

        scope.Save(parameter);
        if (!parameters.Contains(parameter))
            parameters.Add(parameter);
    }

    /// <summary>
    /// Saves the parameter if needed in one scope, reloads the whole cache in a second scope, and
    /// then returns the cached instance through GetByName.
    /// </summary>
    private Parameter createParameter( string name )
    {
      using( var scope = BDManagerBaseClass.Instance.NewISessionScope() )
      {
        var dal = new SharedDAL( scope );
        var parameter = dal.Parameter.GetByName( name );
        if( parameter == null )
        {
          parameter = new Parameter( name, name );
          scope.Save( parameter );
        }
      }

      using( var scope = BDManagerBaseClass.Instance.NewISessionScope() )
      {
        var dal = new SharedDAL( scope );
        lock( parameters )
        {
          parameters = dal.Parameter.GetAll();
        }
      }

      return GetByName(name);
    }

    public Parameter GetByName( string name )
    {
      // Matching ignores case, so "Flow" finds a cached "flow". SingleOrDefault throws if two
      // cached names differ only in case, and ToLower throws on a null name.
      var item = parameters.Where( obj => obj.Name.ToLower() == name.ToLower() ).SingleOrDefault();

      if( item == null )
      {
        // The placeholder is cached so later lookups return the same instance, but it is not
        // written to the database here; AddParameterToDatabase can persist it later.
        item = new Parameter( name, name );
        parameters.Add( item );
      }

      return item;
    }

    /// <summary>
    /// Every read returns a new, empty list.
    /// </summary>
    public IList<Parameter> VectorParameter
    {
        get
        {
            return new List<Parameter>();

        }
    }
    /// <summary>
    /// For the given parameter get names for X and Y parameter names, this allow to group State parameter
    /// into a single parameter
    /// </summary>
    public void TranslateXYNames( string name, out string nameX, out string nameY )
    {
      nameX = string.Empty;
      nameY = string.Empty;
      // Matching is exact and case-sensitive: "Flow" gives "Flow X"/"Flow Y", while "flow" gives
      // "flow X"/"flow Y". Any name not listed leaves both outputs empty.
      if( name == "Flow" )
      {
        nameX = "Flow X";
        nameY = "Flow Y";
      }
      else if( name == "velocity modulus" || name == "velocity" )
      {
        nameX = "velocity U";
        nameY = "velocity V";
      }
      else if( name == "wind modulus" )
      {
        nameX = "wind velocity X";
        nameY = "wind velocity Y";
      }
      else if( name == "wind velocity" )
      {
        nameX = "wind velocity X";
        nameY = "wind velocity Y";
      }
      else if( name == "wind stress" )
      {
        nameX = "wind stress X";
        nameY = "wind stress Y";
      }
      else if( name == "Velocity" )
      {
        nameX = "velocity U";
        nameY = "velocity V";
      }
      else if( name == "Vel." )
      {
        nameX = "Vel. X";
        nameY = "Vel. Y";
      }
      else if( name == "flow" )
      {
        nameX = "flow X";
        nameY = "flow Y";
      }
      else if( name == "wave stress" )
      {
        nameX = "wave stress X";
        nameY = "wave stress Y";
      }
      else if( name == "wave direction" )
      {
        nameX = "wave direction X";
        nameY = "wave direction Y";
      }
      else if( name == "Flux" )
      {
        nameX = "Flux X";
        nameY = "Flux Y";
      }
      else if( name == "FlowAux" )
      {
        // Unlike the other branches, "FlowAux" maps to names without a space.
        nameX = "FlowX";
        nameY = "FlowY";
      }
      else if( name == "storm water flow" )
      {
        nameX = "storm water flow X";
        nameY = "storm water flow Y";
      }
    }

    public void CleanParameters()
    {
      // Empties the cache without reloading it, so until Init or InitDefault runs, GetByName
      // creates a placeholder for every name requested.
      parameters.Clear();
    }

    public void InitDefault()
    {
      using( var scope = BDManagerBaseClass.Instance.NewISessionScope() )
      {
        var dal = new SharedDAL( scope );
        lock( parameters )
        {
          parameters = dal.Parameter.GetAll();
        }
      }
    }

    /// <summary>
    /// Does nothing for an empty list. Otherwise it reloads the cache, saves each parameter whose
    /// name is not cached, flushes, and reloads again so the cache reflects what is now stored.
    /// </summary>
    public void UpdateParameterList( ISessionScope sc, IList<Parameter> newParameters )
    {
      if( newParameters.Count > 0 )
      {
        try
        {
          var dal = new SharedDAL( sc );
          lock( parameters )
          {
            parameters = dal.Parameter.GetAll();
          }
          foreach( var parameter in newParameters )
          {
            // This name comparison is case-sensitive, unlike GetByName.
            if( parameters.All( x => x.Name != parameter.Name ) )
              sc.Save( parameter );
          }
          sc.Flush();
          lock( parameters )
          {
            parameters = dal.Parameter.GetAll();
          }
        }
        catch( System.Exception ex )
        {
          // The error is logged and swallowed, so the caller is not told the update failed, and
          // the cache may still hold the first reload. If a debugger is attached, execution breaks
          // here.
          var logger = LogManager.GetLogger( typeof( ParameterManager ) );
          logger.Error( "Internal error UpdateParameterList", ex );
          if( Debugger.IsAttached )
            Debugger.Break();
        }
      }
    }
  }
}
