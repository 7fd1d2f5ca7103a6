/*
 * Implements IOutdoorDAL with NHibernate, using the session held by the DALBase scope. Most
 * lookups build a Criteria query on Outdoor properties so that the database filters and sorts. The
 * location lookup instead loads every Outdoor and tests containment in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PT.FrameworkIntegration.DAL;
using NHibernate;
using NHibernate.Criterion;

using CalviNor.RiskManagement.Domain;
using CalviNor.GeographicFeatures.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public class OutdoorDAL : DALBase<Outdoor>, IOutdoorDAL
    {
        public OutdoorDAL(ISessionScope sc)
            : base(sc)
        { 
        }

        public IList<Outdoor> GetAllSortByName()
        {
            ICriteria criteria = Scope.Session.CreateCriteria(typeof(Outdoor));
            criteria.AddOrder(Order.Asc("Name"));
            return criteria.List<Outdoor>();
        }

        public Outdoor GetByName(string name)
        {
            // UniqueResult returns null when no Outdoor has this name and throws when more than
            // one does, so each name must be unique for this call to work.
            return Scope.Session.CreateCriteria(typeof(Outdoor))
                .Add(Restrictions.Eq("Name", name))
                .UniqueResult<Outdoor>();
        }

        public IList<Outdoor> GetByDescription(string description)
        {
            // Like uses the argument as the whole pattern and adds no wildcards, so callers pass,
            // e.g., "%pump%" to get a partial match.
            return this.Scope.Session.CreateCriteria(typeof(Outdoor))
                .Add(Restrictions.Like("Descrition", description))
                .List<Outdoor>();
        }

        public IList<Outdoor> GetInoperationalOutdoors()
        {
            return Scope.Session.CreateCriteria(typeof(Outdoor))
                .Add(Restrictions.Eq("Inoperational", true))
                .AddOrder(Order.Asc("Name"))
                .List<Outdoor>();
        }

        public IList<Outdoor> GetAllOperationalOutdoors()
        {
            return Scope.Session.CreateCriteria(typeof(Outdoor))
                .Add(Restrictions.Eq("Operational", true))
                .AddOrder(Order.Asc("Name"))
                .List<Outdoor>();
        }

        public IList<Outdoor> GetOutdoorByLocation(GeoReferenceBase AreaName)
        {
            // Every Outdoor is loaded and tested with Geometry.Contains in memory, so the cost
            // grows with the table. With an empty table no test runs, so a null AreaName only
            // fails when outdoors exist.
            IList<Outdoor> listaEquipamentos = base.GetAll();
            return (from o in listaEquipamentos
                    where AreaName.Geometry.Contains(o.Geometry)
                    select o)
                .ToList<Outdoor>();
        }
    }
}
