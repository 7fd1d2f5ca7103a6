/*
 * Builds a point layer of vector arrows from an HDF grid. Each grid cell whose mapping-matrix
 * value is 1 becomes one point at the mean of its four corner coordinates. That point is paired by
 * index with a data row holding modulus, X and Y values read from three datasets. The constructor
 * opens the file, chooses a slice for 3D data, loads geometry and then attributes, and closes the
 * file, so later queries work only on memory. Point k in ArrowPoints and row k in FeaturesTable
 * describe the same cell, and the spatial queries depend on that pairing.
 */
using GeoAPI.Geometries;
using BruTile;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using SharpMap.Data;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace SharpMap.Data.Providers
{
  public class HDFArrowFieldProvider : HDFProviderBase
  {
    /// <summary>
    /// Layer of 3D datasets to read; it stays 1 unless the modulus dataset has rank 3.
    /// </summary>
    private int slice = 1;
    private string dataSetPath_M;
    private string dataSetPath_X;
    private string dataSetPath_Y;
    /// <summary>
    /// Filled once by LoadGridGeometry; the order of its geometries defines the object IDs used by
    /// every query below.
    /// </summary>
    private IMultiPoint ArrowPoints = null;
    private FeatureDataTable FeaturesTable = new FeatureDataTable();

    public int Slice
    {
      get { return slice; }
      set { slice = value; }
    }
    public string DataSetPath_M
    {
      get { return dataSetPath_M; }
      set { dataSetPath_M = value; }
    }
    public string DataSetPath_X
    {
      get { return dataSetPath_X; }
      set { dataSetPath_X = value; }
    }
    public string DataSetPath_Y
    {
      get { return dataSetPath_Y; }
      set { dataSetPath_Y = value; }
    }
    public HDFArrowFieldProvider(string FileName, string DataSetPath_M, string DataSetPath_X, string DataSetPath_Y)
    {
      this.FileName = FileName;
      this.dataSetPath_M = DataSetPath_M;
      this.dataSetPath_X = DataSetPath_X;
      this.dataSetPath_Y = DataSetPath_Y;
      Open();

      // For a rank-3 modulus dataset the slice comes from SurfaceSlice and replaces the default of
      // 1; the X and Y datasets are later read at this same slice.
      if (DataSetRank(DataSetPath_M) == 3) this.slice = SurfaceSlice(DataSetPath_M);

      LoadGridGeometry();
      LoadFeatures();

      Close();
    }

    /// <summary>
    /// Cell (i, j) reads corners up to (i+1, j+1), so the longitude and latitude arrays must be one
    /// larger than the mapping matrix in each dimension. For corner longitudes 10, 11, 11 and 10,
    /// the point lies at 42 / 4 = 10.5.
    /// </summary>
    private void LoadGridGeometry()
    {
      var lonValues = LoadDataSetReal2D("Grid/Longitude");
      var latValues = LoadDataSetReal2D("Grid/Latitude");
      var mappingMatrix = LoadMappingMatrix(this.slice);
      IList<Point> points = new List<Point>();

      for (int i = 0; i <= mappingMatrix.GetUpperBound(0); i++)
      {
        for (int j = 0; j <= mappingMatrix.GetUpperBound(1); j++)
        {
          if (mappingMatrix[i, j] == 1)
          {
            double lon = (lonValues[i, j] + lonValues[i, j + 1] + lonValues[i + 1, j + 1] + lonValues[i + 1, j]) / 4.0;
            double lat = (latValues[i, j] + latValues[i, j + 1] + latValues[i + 1, j + 1] + latValues[i + 1, j]) / 4.0;
            points.Add(new Point(lon, lat));
          }
        }
      }
      this.ArrowPoints = new MultiPoint(points.ToArray());
    }

    private void LoadFeatures()
    {
      this.FeaturesTable.Columns.Add(new DataColumn("Modulus", System.Type.GetType("System.Single")));
      this.FeaturesTable.Columns.Add(new DataColumn("X", System.Type.GetType("System.Single")));
      this.FeaturesTable.Columns.Add(new DataColumn("Y", System.Type.GetType("System.Single")));

      float[,] mValues;
      float[,] xValues;
      float[,] yValues;

      // Rank 0 adds no rows and leaves an empty table that still has its three columns. Rank 2
      // reads whole arrays, rank 3 reads the chosen slice, and any other rank throws.
      switch (DataSetRank(dataSetPath_M))
      {
        case 0:
          return;
        case 2:
          mValues = LoadDataSetReal2D(dataSetPath_M);
          xValues = LoadDataSetReal2D(dataSetPath_X);
          yValues = LoadDataSetReal2D(dataSetPath_Y);
          break;
        case 3:
          mValues = LoadDataSetReal3D(dataSetPath_M, this.slice);
          xValues = LoadDataSetReal3D(dataSetPath_X, this.slice);
          yValues = LoadDataSetReal3D(dataSetPath_Y, this.slice);
          break;
        default:
          throw new NotSupportedException("Invalid data set rank");
      }

      // Uses the same slice and the same row-major walk as LoadGridGeometry, so each row is added
      // in step with its matching point.
      var mappingMatrix = LoadMappingMatrix(this.slice);

      for (int i = 0; i <= mappingMatrix.GetUpperBound(0); i++)
      {
        for (int j = 0; j <= mappingMatrix.GetUpperBound(1); j++)
        {
          if (mappingMatrix[i, j] == 1)
          {
            FeatureDataRow newRow = this.FeaturesTable.NewRow();
            newRow["Modulus"] = mValues[i, j];
            newRow["X"] = xValues[i, j];
            newRow["Y"] = yValues[i, j];
            this.FeaturesTable.AddRow(newRow);
          }
        }
      }
    }

    public override Collection<IGeometry> GetGeometriesInView(GeoAPI.Geometries.Envelope bbox)
    {
      Collection<IGeometry> objectlist = new Collection<IGeometry>();
      foreach (IPoint point in this.ArrowPoints.Geometries)
      {
        if (bbox.Contains(point.Coordinate))
          objectlist.Add(point);
      }
      return objectlist;
    }

    public override Collection<uint> GetObjectIDsInView(GeoAPI.Geometries.Envelope bbox)
    {
      Collection<uint> objectlist = new Collection<uint>();
      // The loop counter itself is the object ID, the same index that GetGeometryByID and
      // GetFeature use.
      for (uint iterator = 0; iterator < this.ArrowPoints.Geometries.Length; iterator++)
      {
        if(bbox.Contains(this.ArrowPoints[(int)iterator].Coordinate))
          objectlist.Add(iterator);
      }
      return objectlist;
    }

    public override IGeometry GetGeometryByID(uint oid)
    {
      return this.ArrowPoints[(int)oid];
    }

    public override void ExecuteIntersectionQuery(GeoAPI.Geometries.Envelope box, FeatureDataSet ds)
    {
      FeatureDataTable intersectedFeatures = new FeatureDataTable();
      intersectedFeatures.Columns.Add(new DataColumn("Modulus", System.Type.GetType("System.Single")));
      intersectedFeatures.Columns.Add(new DataColumn("X", System.Type.GetType("System.Single")));
      intersectedFeatures.Columns.Add(new DataColumn("Y", System.Type.GetType("System.Single")));
      // When there are no rows, as with rank-0 data, the loop is skipped and an empty table with
      // the full schema is still added to the dataset.
      if (this.FeaturesTable.Count > 0)
      {
        for (int i = 0; i < this.ArrowPoints.Geometries.Length; i++)
        {
          if (box.Contains(this.ArrowPoints[i].Coordinate))
          {
            FeatureDataRow intersectedRow = intersectedFeatures.NewRow();
            // Row i is taken by position because it belongs to point i.
            intersectedRow["Modulus"] = this.FeaturesTable[i]["Modulus"];
            intersectedRow["X"] = this.FeaturesTable[i]["X"];
            intersectedRow["Y"] = this.FeaturesTable[i]["Y"];
            intersectedRow.Geometry = this.ArrowPoints[i];
            intersectedFeatures.AddRow(intersectedRow);
          }
        }
      }
      ds.Tables.Add(intersectedFeatures);
      return;
    }

    public override int GetFeatureCount()
    {
      return this.FeaturesTable.Rows.Count;
    }

    public override FeatureDataRow GetFeature(uint RowID)
    {
      return (FeatureDataRow)this.FeaturesTable.Rows[(int)RowID];
    }

    public override GeoAPI.Geometries.Envelope GetExtents()
    {
      // This is the envelope of the cell-centre points, not of the grid corners, so it is slightly
      // smaller than the grid itself.
      return this.ArrowPoints.EnvelopeInternal;
    }
  }
}
