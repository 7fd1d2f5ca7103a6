/*
 * Loads grid data from HDF files for a list of dataset ids. For each id, ByDataSets reads the
 * HDFDataSet record through an OperationalDAL on the controller's scope and opens the dataset's
 * file under "/Results". It extracts the grid data at the dataset's full path, using the first
 * mapping element and every layer, and disposes the file before moving to the next id. Results
 * keep the order of the ids, and Get always throws.
 */
using CalviNor.Server.Controllers;using CalviNor.Shared.Business;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using MOHID.Operational.DAL;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;
namespace CalviNor.Server.Controllers
{
    public class GridDataController : BaseApiController
    {

        public GridData Get() {
            throw new NotSupportedException("This method is not suported. Use ByDataSets instead.");
        }

        [AcceptVerbs("GET")]
        public IEnumerable<GridData> ByDataSets([FromUri]IEnumerable<long> ids) {
        
            IList<GridData> gridsData = new List<GridData>();

            OperationalDAL operationalDAL = new OperationalDAL(scope);

          

            foreach (long id in ids) 
            {
                HDFDataSet dataSet = operationalDAL.HDFDataset.GetByID(id);
                GridBasedHDFFile gmhf = HDFFileHandler.LoadGridBasedHDFFile(dataSet.HDFFile.Path, @"/Results", true);
                GridData gridData = gmhf.GetGridData(dataSet.FullDataSetPath, ((HDFFile)gmhf).MappingElements[0], gmhf.NumberOfLayers);
                gridsData.Add(gridData);
                gmhf.Dispose(); 
            }

            return gridsData;
        }


    }
}
