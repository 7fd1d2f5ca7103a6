namespace CalviNor.Plugins.Tools.FileConversion
{
    /// <summary>
    /// HDF from NCEP: NOAA ESRL (NCEP/NCAR reanalysis) NetCDF files, one variable each on a regular lon/lat grid
    /// with "hours since" times, are listed and converted into one MOHID grid file as the MyOcean dialog does
    /// (HDFFileHandler.ConvertMyOceanToHDF5: packed values unpacked, rows south to north, a parameter per
    /// variable name).
    /// </summary>
    public class DlgConvertNCEPToHDF5 : DlgConvertMyOceanToHDF5
    {
        public DlgConvertNCEPToHDF5()
        {
            HeaderText = "Convert NCEP Files to HDF5";
            Text = "Convert NCEP to HDF5";
        }
    }
}
