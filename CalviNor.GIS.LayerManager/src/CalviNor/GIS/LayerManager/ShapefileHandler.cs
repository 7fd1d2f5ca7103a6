/*
 * Reads ESRI shapefiles through SharpMap to list attribute columns, numeric ranges, distinct
 * values and named geometries, and writes grids, drainage networks, XYZ points and named
 * geometries back out as shapefiles with NetTopologySuite. Each writer follows the same order:
 * build the geometry, write .shp/.shx from the path without extension, write a .dbf whose header
 * record count is set before the header is written, then add a .prj when a Proj4 string is
 * present. The readers open a ShapeFile, read features by index or by an extent query, and close
 * and dispose it before returning. ProcessFloodRisk filters flood grids by neighbourhood depth,
 * optionally clips them by polygons, saves the grids, and exports the result as a cell-polygon
 * shapefile.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using DotSpatial.Projections;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using SharpMap.Data;
using SharpMap.Data.Providers;

#endregion



namespace CalviNor.GIS.LayerManager
{
	/// <summary>
	/// Simple shape file handler. Can import shape file and export to dbf
	/// </summary>
	public static partial class ShapefileHandler
	{

		public static IGeometry ExtractGeometry(string ShapeFile)
		{
			// Any failure while opening or querying the file is caught below and rethrown wrapped,
			// with the original kept as the inner exception.
			SharpMap.Data.Providers.ShapeFile shapefile = new SharpMap.Data.Providers.ShapeFile(ShapeFile);
			try
			{
				shapefile.Open();
				var extent = shapefile.GetExtents();
				FeatureDataSet ds = new FeatureDataSet();
				// Querying with the file's own full extent returns every feature into the first
				// table of the data set.
				shapefile.ExecuteIntersectionQuery(extent, ds);
				foreach (DataColumn column in ds.Tables[0].Columns)
				{
					// Column names are written to the console.
					Console.WriteLine(column.ColumnName);
				}
				IGeometry ig;
				foreach (FeatureDataRow fr in ds.Tables[0].Rows)
				{
					ig = fr.Geometry;

				}
			}
			catch (Exception ex)
			{
				throw new Exception("Failure extraction Geometry", ex);

			}
			return null;
		}

		/// <summary>
		/// Columns are read from the schema of the first feature's table, so a file with zero
		/// features gives an empty list. With numericOnly set, only double, float, short, int and
		/// long columns are kept; decimal or string columns are left out.
		/// </summary>
		public static IList<string> GetShapefileColumnNames(string shapeFile, bool numericOnly)
		{
			IList<string> colNames = new List<string>();
			ShapeFile shapefile = new ShapeFile(shapeFile);
			shapefile.Open();
			if (shapefile.GetFeatureCount() > 0)
			{
				FeatureDataRow fr = shapefile.GetFeature(0);
				foreach (DataColumn column in fr.Table.Columns)
				{
					if (numericOnly)
					{
						if (column.DataType == typeof(double) || column.DataType == typeof(float) ||
						    column.DataType == typeof(short)
						    || column.DataType == typeof(int) || column.DataType == typeof(long))
						{
							colNames.Add(column.ColumnName);
						}
					}
					else
					{
						colNames.Add(column.ColumnName);
					}
				}
			}
			shapefile.Close();
			shapefile.Dispose();
			return colNames;
		}

		/// <summary>
		/// Loads every feature with a full-extent query and builds one FeatureColumn per attribute.
		/// Numeric columns (double, float, short, int, long) get a min/max range; with numericOnly
		/// false, every other column gets its distinct string values.
		/// </summary>
		public static IList<FeatureColumn> GetShapefileFeatureColumns(string shapeFile, bool numericOnly)
		{
			IList<FeatureColumn> linkedFeatureColumns = new List<FeatureColumn>();
			ShapeFile shapefile = new ShapeFile(shapeFile);
			shapefile.Open();
			var extent = shapefile.GetExtents();
			FeatureDataSet ds = new FeatureDataSet();
			shapefile.ExecuteIntersectionQuery(extent, ds);
			foreach (DataColumn column in ds.Tables[0].Columns)
			{
				if (numericOnly)
				{
					if (column.DataType == typeof(double) || column.DataType == typeof(float) ||
					    column.DataType == typeof(short)
					    || column.DataType == typeof(int) || column.DataType == typeof(long))
					{
						linkedFeatureColumns.Add(createNumericFeatureColumn(ds, column));
					}
				}
				else
				{
					if (column.DataType == typeof(double) || column.DataType == typeof(float) ||
					    column.DataType == typeof(short)
					    || column.DataType == typeof(int) || column.DataType == typeof(long))
					{
						linkedFeatureColumns.Add(createNumericFeatureColumn(ds, column));
					}
					else
					{
						// Only cells that actually hold a string are collected; DBNull or other
						// typed values are skipped, and duplicates are removed afterwards with
						// Distinct, keeping first-seen order.
						var distinctStrings = new List<string>();
						foreach (FeatureDataRow feature in ds.Tables[0].Rows)
						{
							if (feature[column] is string)
							{
								distinctStrings.Add((string)feature[column]);
							}
						}
						linkedFeatureColumns.Add(new FeatureColumn(column.ColumnName, distinctStrings.Distinct().ToList()));
					}
				}
			}
			shapefile.Close();
			shapefile.Dispose();
			return linkedFeatureColumns;
		}

		/// <summary>
		/// Scans all rows for the column's range, skipping DBNull. The seeds are inverted extremes
		/// so the first real value replaces both; values 3, 7 and -2 give min -2 and max 7. If
		/// there are no rows or every cell is DBNull, the range stays at double.MaxValue to
		/// double.MinValue.
		/// </summary>
		private static FeatureColumn createNumericFeatureColumn(FeatureDataSet ds, DataColumn currColumn)
		{
			double min = double.MaxValue;
			double max = double.MinValue;
			foreach (FeatureDataRow feature in ds.Tables[0].Rows)
			{
				if (feature[currColumn].GetType() != typeof(DBNull))
				{
					double testValue = Convert.ToDouble(feature[currColumn]);
					min = Math.Min(min, testValue);
					max = Math.Max(max, testValue);
				}
			}
			return new FeatureColumn(currColumn.ColumnName, min, max);
		}

		/// <summary>
		/// Same as the two-argument overload with numericOnly false, so text columns are included
		/// with their distinct values.
		/// </summary>
		public static IList<FeatureColumn> GetShapefileFeatureColumns(string shapeFile)
		{
			return GetShapefileFeatureColumns(shapeFile, false);
		}

		/// <summary>
		/// Features are read one by one by index rather than through an extent query, and each
		/// value is converted with ToString. The Contains check on the list is linear, so values
		/// are kept once in first-appearance order.
		/// </summary>
		public static IList<string> GetShapeFileDistinctColumnValues(string ShapeFile, string FeatureName)
		{
			IList<string> colValues = new List<string>();
			SharpMap.Data.Providers.ShapeFile shapefile = new SharpMap.Data.Providers.ShapeFile(ShapeFile);
			shapefile.Open();
			int contFeatures = shapefile.GetFeatureCount();
			for (int i = 0; i < contFeatures; i++)
			{
				FeatureDataRow fr = shapefile.GetFeature((uint)i);
				string currValue = fr[FeatureName].ToString();
				if (!colValues.Contains(currValue))
					colValues.Add(currValue);
			}
			shapefile.Close();
			shapefile.Dispose();
			return colValues;
		}

		/// <summary>
		/// One NamedGeometry per feature, in file order, using the given column converted to a
		/// string as the name; duplicate names are kept.
		/// </summary>
		public static IList<NamedGeometry> ExtractNamedGeometryListFromShapeFileColumn(string shapeFile,string featureName)
		{
			IList<NamedGeometry> namedGeometryList = new List<NamedGeometry>();
			ShapeFile shapefile = new ShapeFile(shapeFile);
			shapefile.Open();
			int contFeatures = shapefile.GetFeatureCount();
			for (int i = 0; i < contFeatures; i++)
			{
				FeatureDataRow fr = shapefile.GetFeature((uint)i);
				namedGeometryList.Add(new NamedGeometry(Convert.ToString(fr[featureName]), fr.Geometry));
			}
			shapefile.Close();
			shapefile.Dispose();
			return namedGeometryList;
		}

		public static  void ExtractXYZPointsFromShapeFileColumn(string shapeFile,string featureName,string xyzFileName,IProgress<Tuple<int, string>> progress, CancellationToken cts)
		{
			ShapeFile shapefile = new ShapeFile(shapeFile);
			shapefile.Open();
			IPoint[] xyzPoints = new IPoint[shapefile.GetFeatureCount()];
			int paddingCount = 0;
			int contFeatures = shapefile.GetFeatureCount();
			for (int i = 0; i < contFeatures; i++)
			{
				FeatureDataRow fr = shapefile.GetFeature((uint)i);
				IPoint coordinate = fr.Geometry.Centroid;
				xyzPoints[i] = new Point(coordinate.X, coordinate.Y, Convert.ToDouble(fr[featureName]));
				paddingCount++;
				// Progress and cancellation are checked only once every 10000 features. At i =
				// 9999 of 40000 features the percentage is 9999/40000*100 = 24.9975, which
				// Convert.ToInt32 rounds to 25.
				if (paddingCount == 10000)
				{
					paddingCount = 0;
					progress.Report(new Tuple<int, string>((Convert.ToInt32((Convert.ToDouble(i) / Convert.ToDouble(contFeatures)) * 100)), "Extracting..."));
					if (cts.IsCancellationRequested)
					{
						shapefile.Close();
						shapefile.Dispose();
						// On cancellation the file is closed and the method returns before SaveAs,
						// so no output file is written.
						return;
					}
				}
			}
			shapefile.Close();
			shapefile.Dispose();
			new XYZPoints(xyzPoints).SaveAs(xyzFileName);
		}

		/// <summary>
		/// Same pass as the XYZ extraction, but collects named geometries into a collection tied to
		/// the output XML path and saves it only if the loop is not cancelled.
		/// </summary>
		public static void ExtractNamedGeometryFromShapeFileColumn(string shapeFile, string featureName, string xmlFileName, IProgress<Tuple<int, string>> progress, CancellationToken cts)
		{
			ShapeFile shapefile = new ShapeFile(shapeFile);
			shapefile.Open();
			NamedGeometryCollection namedGeometryCollection = new NamedGeometryCollection(xmlFileName);
			int paddingCount = 0;
			int totalCount = shapefile.GetFeatureCount();
			for (int i = 0; i < totalCount; i++)
			{
				FeatureDataRow fr = shapefile.GetFeature((uint)i);
				// Multi-part geometries are split into their members, named with the column value
				// plus a 1-based suffix, as in name_1 and name_2. Members that are themselves
				// MultiPolygons are skipped and do not advance the suffix.
				if ((fr.Geometry) is IGeometryCollection)
				{
					int featurePolyCount = 1;
					foreach (IGeometry collGeom in (IGeometryCollection)fr.Geometry)
					{
						if (!(collGeom is MultiPolygon))
						{
							namedGeometryCollection.AddNamedGeometry(new NamedGeometry(Convert.ToString(fr[featureName]) + "_" + featurePolyCount, collGeom));
							featurePolyCount++;
						}
					}
				}
				else
				{
					namedGeometryCollection.AddNamedGeometry(new NamedGeometry(Convert.ToString(fr[featureName]), fr.Geometry));
				}
				paddingCount++;
				if (paddingCount == 10000)
				{
					paddingCount = 0;
					progress.Report(new Tuple<int, string>((Convert.ToInt32((Convert.ToDouble(i) / Convert.ToDouble(totalCount)) * 100)), "Extracting..."));
					if (cts.IsCancellationRequested)
					{
						shapefile.Close();
						shapefile.Dispose();
						return ;
					}
				}
			}
			shapefile.Close();
			shapefile.Dispose();
			namedGeometryCollection.SaveAs(xmlFileName);
		}



		/// <summary>
		/// Writes a GridData object to a shape file
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="gd"></param>
		/// <param name="minFilter">Optional range filter to cap in min values</param>
		/// <param name="maxFilter">Optional range filter to cap in max values</param>
		public static void WriteGridDataToShapeFile(string fileName, GridData gd,double minFilter=double.MinValue,double maxFilter=double.MaxValue)
		{
			// ShapefileWriter takes the path without extension and adds the .shp and .shx
			// extensions itself.
			string fileNoExt = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));
			//create a shapefilewriter
			IList<IPolygon> polyList = new List<IPolygon>();
			foreach (GridDataPoint gdp in gd.MappedGridDataPoints)
			{
                // The same inclusive min/max test is repeated in the record loop below, so the
                // n-th polygon and the n-th .dbf record belong to the same cell.
                if (gdp.Value >= minFilter && gdp.Value <= maxFilter)
				{
					polyList.Add(gd.Grid.GetPolygon(gdp.I, gdp.J));
				}
			}
			IMultiPolygon mPoly = new MultiPolygon(polyList.ToArray());

			// Uses the shared factory, so written geometries carry SRID 4326 whatever projection
			// the grid uses; the real projection goes only into the .prj file.
			var swFile = new ShapefileWriter(geoFactory);
			swFile.Write(fileNoExt, mPoly);

			// Field widths are total characters and decimal places. Value, with 32 characters and
			// 4 decimals, is rounded to four decimals in the table.
			DbaseFileHeader header = new DbaseFileHeader();
			header.AddColumn("I", 'N', 12, 0);
			header.AddColumn("J", 'N', 12, 0);
			header.AddColumn("Value", 'N', 32, 4);
			// number of records
			header.NumRecords = mPoly.Geometries.Count();
			// get access to the DBF file
			var dbfFile = new DbaseFileWriter(fileName.Replace(".shp", ".dbf"));
			// The header, including NumRecords, is written before any record.
			dbfFile.Write(header);
			foreach(GridDataPoint gdp in gd.MappedGridDataPoints)
			{
				if (gdp.Value < minFilter || gdp.Value > maxFilter)
					continue;
				//Create the record
				ArrayList rowRecord = new ArrayList();
				// Cell indexes are stored 1-based, so gdp.I = 0 is written as 1.
				rowRecord.Add(Convert.ToDouble(gdp.I + 1));
				rowRecord.Add(Convert.ToDouble(gdp.J + 1));
				rowRecord.Add(Convert.ToDouble(gdp.Value));
				dbfFile.Write(rowRecord);
			}

			// close the db file (writes header)
			dbfFile.Close();

			// The .dbf and .prj paths come from replacing ".shp" in the given name, so the name is
			// expected to end in .shp. The Proj4 string is converted to the ESRI WKT form that
			// .prj files hold.
			if (!string.IsNullOrEmpty(gd.Grid.ProjProjectionString))
			{
				var prjFile=fileName.Replace(".shp",".prj");
				File.WriteAllText(prjFile,ProjectionInfo.FromProj4String(gd.Grid.ProjProjectionString).ToEsriString());

			}
		}

		/// <summary>
		/// Writes drainage network to ShapeFile
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="network"></param>
		public static void WriteDrainageNetworkToShapeFile(string fileName, Network network)
		{
			// Writes the network geometry as is, with one record per line giving the node ID,
			// drained area and terrain value.
			string fileNoExt = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));

			//create a shapefilewriter
			var swFile = new ShapefileWriter(geoFactory);
			swFile.Write(fileNoExt, network.Geometry);

			DbaseFileHeader header = new DbaseFileHeader();
			
			header.AddColumn("ID", 'N', 4, 0);
			header.AddColumn("Area", 'N', 15, 8);
			header.AddColumn("Terrain", 'N', 15, 8);

			// number of records
			header.NumRecords = network.Geometry.Count;
			// get access to the DBF file
			var dbfFile = new DbaseFileWriter(fileName.Replace(".shp", ".dbf"));
			dbfFile.Write(header);
			foreach (var geom in network.Geometry.Geometries)
			{
				// Each geometry must be a line string whose UserData holds a NetworkNode; a
				// different geometry type makes the cast throw, and other UserData leaves nd null,
				// so reading nd.ID throws.
				ILineString line = (ILineString)geom;
				NetworkNode nd = line.UserData as NetworkNode;
				//Create the record
				ArrayList rowRecord = new ArrayList();
				rowRecord.Add(Convert.ToDouble(nd.ID));
				rowRecord.Add(Convert.ToDouble(nd.DrainedArea));
				rowRecord.Add(Convert.ToDouble(nd.TerrainValue));
				
				dbfFile.Write(rowRecord);
			}
			// close the db file (writes header)
			dbfFile.Close();

			if (!string.IsNullOrEmpty(network.ProjProjectionString))
			{
				var prjFile = fileName.Replace(".shp", ".prj");
				File.WriteAllText(prjFile, ProjectionInfo.FromProj4String(network.ProjProjectionString).ToEsriString());

			}
		}

		/// <summary>
		/// Writes XYZPoints to a shapefile
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="xYZPoints"></param>
		public static void WriteXYZPointsToShapeFile(string fileName, XYZPoints xYZPoints)
		{
			// Writes the point collection and one record per point repeating its X, Y and Z, each
			// with 8 decimals in a 15-character field.
			string fileNoExt = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));

			//create a shapefilewriter
			var swFile = new ShapefileWriter(geoFactory);
			swFile.Write(fileNoExt, xYZPoints);

			DbaseFileHeader header = new DbaseFileHeader();
			header.AddColumn("X", 'N', 15, 8);
			header.AddColumn("Y", 'N', 15, 8);
			header.AddColumn("Z", 'N', 15, 8);
			// number of records
			header.NumRecords = xYZPoints.NumPoints;
			// get access to the DBF file
			var dbfFile = new DbaseFileWriter(fileName.Replace(".shp", ".dbf"));
			dbfFile.Write(header);
			foreach (var geom in xYZPoints.Geometries)
			{
				IPoint  pt = (IPoint)geom;
				//Create the record
				ArrayList rowRecord = new ArrayList();
				rowRecord.Add(Convert.ToDouble(pt.X));
				rowRecord.Add(Convert.ToDouble(pt.Y));
				rowRecord.Add(Convert.ToDouble(pt.Z));
			
				dbfFile.Write(rowRecord);
			}
			// close the db file (writes header)
			dbfFile.Close();

			if (!string.IsNullOrEmpty(xYZPoints.ProjProjectionString))
			{
				var prjFile = fileName.Replace(".shp", ".prj");
				File.WriteAllText(prjFile, ProjectionInfo.FromProj4String(xYZPoints.ProjProjectionString).ToEsriString());

			}
		}

		/// <summary>
		/// Writes NamesGeometry to shapefile 
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="namedGeometryCollection"></param>
		public static void WriteNamedGeometryToShapeFile(string fileName, NamedGeometryCollection namedGeometryCollection)
		{
			// Records are written in NamedGeometries order next to the combined Geometry, so both
			// must list the shapes in the same order.
			string fileNoExt = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));

			var swFile = new ShapefileWriter(geoFactory);
			swFile.Write(fileNoExt, namedGeometryCollection.Geometry);

			DbaseFileHeader header =new DbaseFileHeader();
			header.AddColumn("ID", 'N', 4, 0);
			// Name is a character field of 64 characters.
			header.AddColumn("Name", 'C', 64, 0);
			// number of records
			header.NumRecords = namedGeometryCollection.Geometry.Count;
			// get access to the DBF file
			var dbfFile = new DbaseFileWriter(fileName.Replace(".shp", ".dbf"));
			dbfFile.Write(header);
			foreach (NamedGeometry ng in namedGeometryCollection.NamedGeometries)
			{
				//Create the record
				ArrayList rowRecord = new ArrayList();
				rowRecord.Add(Convert.ToDouble(ng.ID));
				rowRecord.Add(ng.Name);
				dbfFile.Write(rowRecord);
			}
			// close the db file (writes header)
			dbfFile.Close();

			if (!string.IsNullOrEmpty(namedGeometryCollection.Proj4String))
			{
				var prjFile = fileName.Replace(".shp", ".prj");
				File.WriteAllText(prjFile, ProjectionInfo.FromProj4String(namedGeometryCollection.Proj4String).ToEsriString());

			}
		}

		 /// <summary>
		 /// Keeps wet cells of the water-column grid that have enough wet neighbours, derives a
		 /// water-level grid, and carries velocity and hazard along for the same cells. It then
		 /// optionally clips the cells with polygons, saves the grids, and exports the remaining
		 /// cells as square polygons with their values in the .dbf.
		 /// </summary>
		 public static void ProcessFloodRisk(string dtmFile, string outputShapeFile, string inputGridDataWC, string inputGridDataVel, string inputGridDataFR,double minLevel, int minAdjecentCells, double RefWaterLevel, string outputFileNameWC, string outputFileNameWL, string outputFileNameVel, string outputFileNameFR, IGeometryCollection selectedPolygonLayers, bool polygonSelect,bool IsMOHIDLandSimulation, IProgress<Tuple<int, string>> progress)
		{
			GridData terrainGD = new GridData(dtmFile);
			//Max WaterColum Processing
			GridData inputWCGD = new GridData(inputGridDataWC);
			// All four output grids are copies of the water-column grid, so they share its
			// dimensions and mask; unmapped cells keep the copied values untouched.
			GridData outputWCGD = GridDataFactory.CopyGridData(inputWCGD);
			GridData outputWLGD = GridDataFactory.CopyGridData(inputWCGD);

			GridData inputVelGD;
			if (!string.IsNullOrEmpty(inputGridDataVel))
			{
				inputVelGD = new GridData(inputGridDataVel);
			}
			else
			{
				// With no velocity or hazard path, the water-column grid is loaded in its place so
				// the loop below can still index it. The related .dbf column and output grid are
				// then left out.
				inputVelGD = new GridData(inputGridDataWC);
			}

			GridData outputVelGD = GridDataFactory.CopyGridData(inputWCGD);

			GridData inputFRGD;
			if (!string.IsNullOrEmpty(inputGridDataFR))
			{
				inputFRGD = new GridData(inputGridDataFR);
			}
			else
			{
				inputFRGD = new GridData(inputGridDataWC);
			}
			GridData outputFRGD = GridDataFactory.CopyGridData(inputWCGD);

			progress.Report(new Tuple<int, string>(30, "Procesing Layers"));
			// Terrain is added for MOHID Land results and subtracted otherwise. With depth 0.5,
			// terrain 10 and RefWaterLevel 2, the level is 0.5+10-2 = 8.5 for MOHID Land and
			// 0.5-10-2 = -11.5 otherwise.
			double operWC = 1.0;
			if (!IsMOHIDLandSimulation)
				operWC = -1.0;

			for (int i = 0; i < inputWCGD.Grid.IUB; i++)
				
				for (int j = 0; j < inputWCGD.Grid.JUB; j++)
					if (inputWCGD.Mapping[i, j])
					{
						int contMinWC = 0;
						// Counts the 3x3 window around the cell, including the cell itself and
						// clamped at the grid edges, for mapped neighbours deeper than minLevel. A
						// corner cell sees only 4 cells, so a minAdjecentCells above 4 clears
						// every corner cell.
						for (int adjacentI = Math.Max(0, i - 1); adjacentI <= Math.Min(i + 1, inputWCGD.Grid.IUB - 1); adjacentI++)
						{
							for (int adjacentJ = Math.Max(0, j - 1); adjacentJ <= Math.Min(j + 1, inputWCGD.Grid.JUB - 1); adjacentJ++)
							{
								if (inputWCGD.Mapping[adjacentI, adjacentJ] && inputWCGD.Values[adjacentI, adjacentJ] > minLevel)
								{
									contMinWC++;
								}
							}
						}
						if (contMinWC >= minAdjecentCells)
						{
							outputWCGD.Values[i, j] = inputWCGD.Values[i, j];
                            outputWLGD.Values[i, j] = inputWCGD.Values[i, j] + (terrainGD.Values[i, j] * operWC) - RefWaterLevel;
							outputVelGD.Values[i, j] = inputVelGD.Values[i, j];
							outputFRGD.Values[i, j] = inputFRGD.Values[i, j];
						}
						else
						{
							outputWCGD.Values[i, j] = 0;
							outputWLGD.Values[i, j] = 0;
							outputVelGD.Values[i, j] = 0;
							outputFRGD.Values[i, j] = 0;
						}

					}
			progress.Report(new Tuple<int, string>(50, "Mapping Layers..."));
			// Any mapped cell whose output depth is exactly zero is unmapped in all four grids,
			// whether it was cleared above or was already zero in the input.
			for (int i = 0; i < outputWCGD.Grid.IUB; i++)
				for (int j = 0; j < outputWCGD.Grid.JUB; j++)
					if (outputWCGD.Mapping[i, j] == true && outputWCGD.Values[i, j] == 0)
					{
						outputWCGD.Mapping[i, j] = false;
						outputWLGD.Mapping[i, j] = false;
						outputVelGD.Mapping[i, j] = false;
						outputFRGD.Mapping[i, j] = false;
					}
			// Called once every grid's mask has changed, before MappedGridDataPoints is read again
			// below.
			outputWCGD.ResetDerivateProperties();
			outputWLGD.ResetDerivateProperties();
			outputVelGD.ResetDerivateProperties();
			outputFRGD.ResetDerivateProperties();

			//Inside selected polygon processing
			if (!selectedPolygonLayers.IsEmpty)
			{
				progress.Report(new Tuple<int, string>(70, "Clipping Layers..."));
				foreach (IGeometry polygon in selectedPolygonLayers.Geometries)
				{
					IList<GridDataPoint> selectedGridDataPoints;
					if (polygonSelect)
					{
						// With polygonSelect, cells that do not intersect the polygon are
						// unmapped, leaving those inside; otherwise intersecting cells are
						// removed. Polygons are applied one after another, so with polygonSelect
						// and two polygons a cell survives only if it intersects both.
						selectedGridDataPoints = outputWCGD.MappedGridDataPoints.Where(gdp => polygon.Intersects(gdp.Polygon)==false).ToList();
					}
					else
					{
						selectedGridDataPoints = outputWCGD.MappedGridDataPoints.Where(gdp => polygon.Intersects(gdp.Polygon)==true).ToList();
					}
					foreach (GridDataPoint gdp in selectedGridDataPoints)
					{
						outputWCGD.Mapping[gdp.I, gdp.J] = false;
						outputWLGD.Mapping[gdp.I, gdp.J] = false;
						outputVelGD.Mapping[gdp.I, gdp.J] = false;
						outputFRGD.Mapping[gdp.I, gdp.J] = false;
					}
				}
				outputWCGD.ResetDerivateProperties();
				outputWLGD.ResetDerivateProperties();
				outputVelGD.ResetDerivateProperties();
				outputFRGD.ResetDerivateProperties();
			}
			progress.Report(new Tuple<int, string>(90, "Saving Shape file..."));
			//processing output shapefile
			string fileNoExt = Path.Combine(Path.GetDirectoryName(outputShapeFile), Path.GetFileNameWithoutExtension(outputShapeFile));
			//create a shapefilewriter
			IList<IPolygon> polyList = new List<IPolygon>();
			foreach (GridDataPoint gdp in outputWCGD.MappedGridDataPoints)
			{
				// Only cells with a positive depth become polygons; the mapped cells remaining
				// here already have non-zero depth.
				if (gdp.Value > 0)
				{
					polyList.Add(outputWCGD.Grid.GetPolygon(gdp.I, gdp.J));
				}
			}
			IMultiPolygon mPoly = new MultiPolygon(polyList.ToArray());

			var swFile = new ShapefileWriter(geoFactory);
			swFile.Write(fileNoExt, mPoly);

			DbaseFileHeader header = new DbaseFileHeader();
			header.AddColumn("I", 'N', 12, 0);
			header.AddColumn("J", 'N', 12, 0);
			header.AddColumn("MaxWC", 'N', 32, 4);
			header.AddColumn("MaxWL", 'N', 32, 4);
			// Optional columns are added only when their input path was given; the same tests
			// below decide whether each record gets those values, keeping the record layout
			// matched to the header.
			if (!string.IsNullOrEmpty(inputGridDataVel))
			{
				header.AddColumn("VelMaxWC", 'N', 32, 4);
			}
			if (!string.IsNullOrEmpty(inputGridDataFR))
			{
				header.AddColumn("MaxHazard", 'N', 32, 4);
			}
			// number of records
			header.NumRecords = mPoly.Geometries.Count();
			// get access to the DBF file
			var dbfFile = new DbaseFileWriter(outputShapeFile.Replace(".shp", ".dbf"));
			dbfFile.Write(header);
			// The grid files are saved after the .dbf header is written and before its records, so
			// a failed save leaves the .dbf incomplete.
			outputWCGD.SaveAs(outputFileNameWC);
			outputWLGD.SaveAs(outputFileNameWL);
			if (!string.IsNullOrEmpty(inputGridDataVel))
			{
				outputVelGD.SaveAs(outputFileNameVel);
			}
			if (!string.IsNullOrEmpty(inputGridDataFR))
			{
				outputFRGD.SaveAs(outputFileNameFR);
			}

			foreach (GridDataPoint gdp in outputWCGD.MappedGridDataPoints)
			{
				//Create the record
				ArrayList rowRecord = new ArrayList();
				rowRecord.Add(Convert.ToDouble(gdp.I + 1));
				rowRecord.Add(Convert.ToDouble(gdp.J + 1));
				rowRecord.Add(Convert.ToDouble(outputWCGD.Values[gdp.I, gdp.J]));
				rowRecord.Add(Convert.ToDouble(outputWLGD.Values[gdp.I, gdp.J]));
				if (!string.IsNullOrEmpty(inputGridDataVel))
				{
					rowRecord.Add(Convert.ToDouble(outputVelGD.Values[gdp.I, gdp.J]));
				}
				if (!string.IsNullOrEmpty(inputGridDataFR))
				{
					rowRecord.Add(Convert.ToDouble(outputFRGD.Values[gdp.I, gdp.J]));
				}
				dbfFile.Write(rowRecord);
			}

			// close the db file (writes header)
			dbfFile.Close();

			// The .prj comes from the terrain grid's projection, not from the water-column grid.
			if (!string.IsNullOrEmpty(terrainGD.Grid.ProjProjectionString))
			{
				var prjFile = outputShapeFile.Replace(".shp", ".prj");
				var pInfo = ProjectionInfo.FromProj4String(terrainGD.Grid.ProjProjectionString);
				File.WriteAllText(prjFile, pInfo.ToEsriString());
				// When the converted projection has no geographic name but is lat/lon on a datum
				// matching WGS84, the .prj just written is replaced by the standard WGS84
				// definition.
				if (string.IsNullOrEmpty(pInfo.GeographicInfo.Name))
				{
					var wgs84 = KnownCoordinateSystems.Geographic.World.WGS1984;
					if (pInfo.IsLatLon.Equals(wgs84.IsLatLon) &&
					    pInfo.GeographicInfo.Datum.Matches(wgs84.GeographicInfo.Datum))
					{
						File.WriteAllText(prjFile, wgs84.ToEsriString());
						progress.Report(new Tuple<int, string>(100, "Finished... Proj forced to WGS84"));
					}
					else
					{
						progress.Report(new Tuple<int, string>(100, "Finished... Proj name unkown, verify prj file created"));
					}
				}
			}
			else
			{
				progress.Report(new Tuple<int, string>(100, "Finished..."));
			}
		}
		/// <summary>
		/// Shared by every writer here: a floating precision model and SRID 4326 for all geometries
		/// written.
		/// </summary>
		static GeometryFactory geoFactory = new GeometryFactory(new PrecisionModel(), 4326);
	}
}
