using System.Collections.Generic;
using CalviNor.Shared.Domain;
using MOHID.Operational.Domain;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Shared.DAL
{
    /// <summary>Parameter queries that reach into the operational domain (MOHID.Operational.Domain).</summary>
    public static class ParameterExDAL
    {
        /// <summary>The parameters of the HDF data sets of the files the domain's model runs produced, sorted by display name.</summary>
        public static IList<Parameter> GetByModelDomain(this IParameterDAL dal, ModelDomain modelDomain)
        {
            var scope = ((DALBase<Parameter>)dal).Scope;
            return scope.Session.CreateQuery("from Parameter p where p.ID in (select ds.Parameter.ID from HDFDataSet ds, HDFFileInModelRun f " +
                    "where ds.HDFFile = f.HDFFile and f.ModelRun.ModelDomain = :domain) order by p.DisplayName")
                .SetEntity("domain", modelDomain).List<Parameter>();
        }
    }
}
