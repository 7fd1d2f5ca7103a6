/*
 * Builds VTK rendering objects from gridded model data: surface and volume actors, a terrain box
 * with walls, colour lookup tables and a horizontal scalar bar. Most actor builders share one
 * pipeline: input becomes a vtkDataSet (through VtkObjectConverter, or by filling a
 * vtkStructuredGrid by hand), a geometry filter turns it into polydata, a vtkPolyDataMapper
 * colours it through an optional lookup table, and a visible vtkActor wraps the mapper. The
 * lookup-table builders return 256-entry tables whose range is set to the data range, so one table
 * can feed both an actor and the scalar bar. Intermediate filters and mappers are disposed once
 * they are wired into the next stage; the downstream VTK object keeps its own reference.
 */
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using GeoAPI.Geometries;
using Kitware.VTK;
using NetTopologySuite.Geometries;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace CalviNor.VTK.Business
{
    /// <summary>
    /// Holds no state; each call builds new VTK objects, and the caller owns the returned actor,
    /// list or table.
    /// </summary>
    public static class VtkObjectFactory
    {
        /// <summary>
        /// Only wires the pipeline: how verticalDistortion and nonComputeHeight shape the grid is
        /// decided inside VtkObjectConverter.ConvertGridDataWithDepth.
        /// </summary>
        public static vtkActor CreateActorFromGridDataWithZ(GridData gridData, vtkScalarsToColors lookupTable, double verticalDistortion, double nonComputeHeight)
        {
            vtkDataSet ds = VtkObjectConverter.ConvertGridDataWithDepth(gridData, verticalDistortion, nonComputeHeight);
            // The structured-grid geometry filter turns the converted dataset into polydata that
            // vtkPolyDataMapper can draw.
            vtkStructuredGridGeometryFilter filter = vtkStructuredGridGeometryFilter.New();
            filter.SetInput(ds);
            vtkPolyDataMapper mapper = vtkPolyDataMapper.New();
            mapper.SetInput(filter.GetOutput());
            // With a null lookup table the mapper keeps its default scalar settings instead of
            // using a caller colour map.
            if (lookupTable != null)
            {
                mapper.ScalarVisibilityOn();
                mapper.SetLookupTable(lookupTable);
                // Scalars are mapped over the table's own range (set with SetTableRange) rather
                // than the mapper's range, so the ends of the table decide how out-of-range values
                // look.
                mapper.UseLookupTableScalarRangeOn();
            }
            vtkActor actor = vtkActor.New();
            actor.SetMapper(mapper);
            actor.VisibilityOn();

            // Disposing these wrappers drops only this method's references; the actor and mapper
            // still hold the pipeline.
            filter.Dispose();
            mapper.Dispose();

            return actor;
        }

        /// <summary>
        /// Create the actor from ascii file.
        ///
        /// it has to be always in lat/lon (degrees), therefore no projection has to be made
        /// </summary>
        /// <param name="gridDataFileName">a adf file</param>
        /// <param name="lookupTable">vtkLookupTable for coloring</param>
        /// <param name="invertFactor">for inverting, use -1</param>
        /// <returns>the actor</returns>
        public static vtkActor CreateActorFromGridData(string gridDataFileName, vtkScalarsToColors lookupTable, double invertFactor = 1)
        {
            // The file is read into a GridData and then follows the same filter–mapper–actor chain
            // as the depth variant.
            GridData gridData = new GridData(gridDataFileName);
            vtkDataSet ds = VtkObjectConverter.ConvertGridData(gridData, invertFactor, double.MinValue);
            vtkStructuredGridGeometryFilter filter = vtkStructuredGridGeometryFilter.New();
            filter.SetInput(ds);
            vtkPolyDataMapper mapper = vtkPolyDataMapper.New();
            mapper.SetInput(filter.GetOutput());
            // Unlike the depth variant, scalar colouring is switched on without checking
            // lookupTable.
            mapper.ScalarVisibilityOn();
            mapper.SetLookupTable(lookupTable);
            mapper.UseLookupTableScalarRangeOn();
            vtkActor actor = vtkActor.New();
            actor.SetMapper(mapper);
            actor.VisibilityOn();

            filter.Dispose();
            mapper.Dispose();

            return actor;
        }

        /// <summary>
        /// Builds a 3D structured grid of cell corners from an HDF results file and colours each
        /// cell by the named result layer. Points come from averaging the vertical coordinates of
        /// neighbouring water cells, and cell scalars come from the layer values or a fallback for
        /// non-water cells.
        /// </summary>
        public static vtkActor CreateVolumeActor(string filename, string layerName, bool useLatLon,
            GridData gridData, vtkScalarsToColors lookupTable, double verticalDistortion, double nonComputeHeight)
        {


            vtkStructuredGrid structuredGrid = vtkStructuredGrid.New();
            // From here on nonComputeHeight is 0 whatever the caller passed, so nodes without
            // water neighbours sit at z = 0 and non-water cells get scalar 0.
            nonComputeHeight = 0;

            // The arrays are all read inside this block, before the using statement disposes the
            // HDF file.
            using (GridBasedHDFFile gridBasedHdfFile = HDFFileHandler.LoadGridBasedHDFFile(filename, "/Results", useLatLon))
            {

                HDFReader reader = gridBasedHdfFile.GetReader(gridBasedHdfFile.Path);

                // Takes the suffix after the last underscore of layerName: "/Results/temp_00004"
                // gives "/Grid/VerticalZ/Vertical_00004". With no underscore, LastIndexOf returns
                // -1, so the whole layerName is appended.
                string verticalDataSetName = "/Grid/VerticalZ/Vertical_" + layerName.Substring(layerName.LastIndexOf('_') + 1) ;

                var verticalZ = reader.ReadDataSet3D_D(verticalDataSetName);

                // Per-cell mask indexed [i, j, k]; only true cells contribute heights and values.
                var waterPoints3D = reader.ReadDataSet3D_B("/Grid/WaterPoints3D");

                var values = reader.ReadDataSet3D_D(layerName);

                // The extent is given with j first, so j must vary fastest when points and scalars
                // are inserted; the loops below are nested k, i, j to match this order.
                structuredGrid.SetExtent(0, gridData.Grid.JUB, 0, gridData.Grid.IUB, 0, gridBasedHdfFile.NumberOfLayers);

                vtkPoints points = vtkPoints.New();
                // There is one more node than cells along each axis, so k runs to NumberOfLayers
                // and i, j run to IUB and JUB inclusive.
                for (int k = 0; k < gridBasedHdfFile.NumberOfLayers + 1; k++)
                {
                    for (int i = 0; i < gridData.Grid.IUB + 1; i++)
                    {
                        for (int j = 0; j < gridData.Grid.JUB + 1; j++)
                        {
                            double z = 0;
                            double count = 0;


                            // Each node touches up to four cells, (i-1..i, j-1..j); its z is the
                            // mean verticalZ of those that exist and are water. Corner node (0,0)
                            // only ever sees cell (0,0), and an interior node can see four.
                            for (int m = -1; m <= 0; m++)
                            {
                                for (int n = -1; n <= 0; n++)
                                {
                                    // bounds
                                    if (i + m >= 0 && j + n >= 0 && i + m < gridData.Grid.IUB && j + n < gridData.Grid.JUB)
                                    {
                                        // check if it is water
                                        if (waterPoints3D[i + m, j + n, Math.Min(k, gridBasedHdfFile.NumberOfLayers - 1)])
                                        {
                                            count++;
                                            z += verticalZ[i + m, j + n, k];
                                        }
                                    }
                                }

                            }


                            // count only holds whole numbers, so this test means at least one
                            // water neighbour.
                            if (count > 0.5)
                            {
                                // Example: two water neighbours with verticalZ -10 and -12 and
                                // verticalDistortion 5 give z = (-22 / 2) * 5 = -55.
                                points.InsertNextPoint(gridData.Grid.ConnectionX[i, j], gridData.Grid.ConnectionY[i, j], (z / count) * verticalDistortion);
                            }
                            else
                            {
                                // A node with no water neighbour is placed at the fallback height,
                                // scaled like the others.
                                points.InsertNextPoint(gridData.Grid.ConnectionX[i, j], gridData.Grid.ConnectionY[i, j], nonComputeHeight * verticalDistortion);
                            }
                        }
                    }
                }
                structuredGrid.SetPoints(points);
                points.Dispose();

                vtkDoubleArray scalars = vtkDoubleArray.New();

                // One scalar per cell, in the same k, i, j order as the cells. The total
                // NumberOfLayers * IUB * JUB must equal the grid's cell count for the array to
                // line up with the cells.
                for (int k = 0; k < gridBasedHdfFile.NumberOfLayers; k++)
                {
                    for (int i = 0; i < gridData.Grid.IUB; i++)
                    {
                        for (int j = 0; j < gridData.Grid.JUB; j++)
                        {
                            if (waterPoints3D[i, j, k])
                            {
                                scalars.InsertNextValue(values[i, j, k]);
                            }
                            else
                            {
                                scalars.InsertNextValue(nonComputeHeight);
                            }
                        }
                    }
                }
                // Stored as cell data, so each cell is drawn in one flat colour and not blended
                // between nodes.
                structuredGrid.GetCellData().SetScalars(scalars);

            }


            // The rest of this method matches CreateActorFromGridData, applied to the hand-built
            // grid.
            vtkStructuredGridGeometryFilter filter = vtkStructuredGridGeometryFilter.New();
            filter.SetInput(structuredGrid);
            vtkPolyDataMapper mapper = vtkPolyDataMapper.New();
            mapper.SetInput(filter.GetOutput());
            mapper.ScalarVisibilityOn();
            mapper.SetLookupTable(lookupTable);
            mapper.UseLookupTableScalarRangeOn();
            vtkActor actor = vtkActor.New();
            actor.SetMapper(mapper);
            actor.VisibilityOn();

            filter.Dispose();
            mapper.Dispose();

            return actor;

        }

        /// <summary>
        /// Loads the HDF file, picks the last dataset whose parameter is named "velocity modulus",
        /// pairs it with its vertical-coordinate dataset, and renders the converted 3D data.
        /// </summary>
        public static vtkActor CreateActorFromHdfFile(string hdfFileName, vtkLookupTable colorScale, double invertFactor = 1)
        {
            GridBasedHDFFile hdfFile = HDFFileHandler.LoadGridBasedHDFFile(hdfFileName, "/Results", false);


            // Last() throws InvalidOperationException when no dataset has that parameter name.
            HDFDataSet requestedDataSet = hdfFile.HDFDataSets.Where(x => x.Parameter.Name == "velocity modulus").ToList().Last();
            GridData3D gridData = hdfFile.GetGridData3D(requestedDataSet.FullDataSetPath, hdfFile.MappingElements3D[0]);
            // Here the suffix keeps the underscore: "velocity modulus_00003" gives
            // "/Grid/VerticalZ/Vertical_00003". A name with no underscore makes Substring(-1)
            // throw ArgumentOutOfRangeException.
            string verticalDataSetName = "/Grid/VerticalZ/Vertical" + requestedDataSet.DataSetName.Substring(requestedDataSet.DataSetName.LastIndexOf("_"));
            GridData3D verticalData = hdfFile.GetGridData3D(verticalDataSetName, "WaterPoints3D");

            var ds = VtkObjectConverter.ConvertGridData3D(gridData, verticalData, invertFactor, double.MinValue);
            // The data needed by the converter's output has already been read, so the file is
            // disposed before the rendering objects are built.
            hdfFile.Dispose();

            vtkPolyDataMapper mapper = vtkPolyDataMapper.New();
            // The converter output goes straight to the mapper, with no geometry filter in
            // between.
            mapper.SetInput(ds);
            mapper.ScalarVisibilityOn();
            mapper.SetLookupTable(colorScale);
            mapper.UseLookupTableScalarRangeOn();
            vtkActor actor = vtkActor.New();
            actor.SetMapper(mapper);
            actor.VisibilityOn();

            mapper.Dispose();

            return actor;
        }



        /// <summary>
        /// Converts a GradientLayerStyle into a 256-entry table by sampling the style's own colour
        /// function. Any other style, and a null style since null is not a GradientLayerStyle, ends
        /// in NotImplementedException.
        /// </summary>
        public static vtkLookupTable CreateLookupTableFromStyle(LayerStyle layerStyle)
        {
            if (layerStyle is GradientLayerStyle)
            {
                GradientLayerStyle style = layerStyle as GradientLayerStyle;

                vtkLookupTable lookupTable = vtkLogLookupTable.New();
                lookupTable.SetScaleToLinear();
                lookupTable.SetNumberOfTableValues(256);


                vtkColorTransferFunction ctf = vtkColorTransferFunction.New();
                ctf.AddRGBPoint(0.0, 0.0, 0.0, 0.5);
                ctf.AddRGBPoint(0.125, 0.0, 0.0, 1.0);
                ctf.AddRGBPoint(0.25, 0.0, 1.0, 1.0);
                ctf.AddRGBPoint(0.375, 0.0, 1.0, 0.0);
                ctf.AddRGBPoint(0.5, 0.5, 1.0, 0.0);
                ctf.AddRGBPoint(0.625, 1.0, 1.0, 0.0);
                ctf.AddRGBPoint(0.75, 1.0, 0.5, 0.0);
                ctf.AddRGBPoint(0.875, 1.0, 0.0, 0.0);
                ctf.AddRGBPoint(1, 0.5, 0.0, 0.0);

                for (int i = 0; i < 256; i++)
                {
                    // Entry i samples MinValue + i/256 of the span: with Min 0 and Max 100, entry
                    // 128 samples 50 and entry 255 samples about 99.61, so MaxValue itself is
                    // never sampled. Colour channels, alpha included, are scaled from 0–255 to
                    // 0–1.
                    Color color = style.GetColor(style.MinValue + Convert.ToDouble(i) / 256.0 * (style.MaxValue - style.MinValue));
                    lookupTable.SetTableValue(i, color.R / 255.0, color.G / 255.0, color.B  / 255.0, color.A / 255.0);
                }

                lookupTable.SetValueRange(1, 1);
                // Maps MinValue to entry 0 and MaxValue to entry 255; values outside are clamped
                // onto those two entries.
                lookupTable.SetTableRange(style.MinValue, style.MaxValue);

                // Entry 0 colours everything below MinValue and also the lowest 1/256 of the range
                // (below about 0.39 for Min 0, Max 100). Without ShowBelowMin it becomes fully
                // transparent.
                if (style.ShowBelowMin)
                {
                    lookupTable.SetTableValue(0, style.BelowMinColor.R /255.0, style.BelowMinColor.G /255.0, style.BelowMinColor.B /255.0, style.BelowMinColor.A /255.0);
                }
                else
                {
                    lookupTable.SetTableValue(0, 0, 0, 0, 0);
                }

                // Entry 255 plays the same part for values above MaxValue, again including the top
                // bin.
                if (style.ShowAboveMax)
                {
                    lookupTable.SetTableValue(255, style.AboveMaxColor.R /255.0, style.AboveMaxColor.G/255.0, style.AboveMaxColor.B/255.0, style.AboveMaxColor.A/255.0);
                }
                else
                {
                    lookupTable.SetTableValue(255, 0, 0, 0, 0);
                }

 
                // Called after all entries are set, so the finished table holds the sampled and
                // end colours.
                lookupTable.Build();



                return lookupTable;
            }
            else
            {
                throw new NotImplementedException("TODO");
            }
        }

        /// <summary>
        /// Creates a actor consisting of polygons, represents the outline of the given gridData
        /// </summary>
        /// <param name="gridData">the grid data</param>
        /// <returns>the actor</returns>
        public static IList<vtkActor> CreateBottomActor(GridData gridData, bool invert = false, double scaleFactor = 0.00005, vtkScalarsToColors lookupTable = null)
        {
            // Values are multiplied by invertFactor, so invert flips the relief upside down.
            double invertFactor = invert ? -1 : 1;
            double minHeight;
            double zeroHeight;
            // With the default scale 0.00005 and Maximum 2000, inverting gives a base at -1.1 *
            // 2000 * 0.00005 = -0.11 and land at 0.0005. Without inverting, the base is at -0.0025
            // and land at 0.
            if (invert) { 
                minHeight = -1.1 * gridData.Maximum * scaleFactor;
                zeroHeight = 10 * scaleFactor;
            } else
            {
                minHeight = -50 * scaleFactor;
                zeroHeight = 0;
            }

            // polys, pts and counter are shared by every createPolygon call below. Each quad adds
            // four fresh points, so counter always equals 4 × the number of quads so far.
            vtkCellArray polys = vtkCellArray.New();

            vtkPoints pts = vtkPoints.New();
            int counter = 0;


            // Flat bottom face spanning the whole grid envelope at minHeight.
            createPolygon(
                gridData.Grid.Envelope.MinX, gridData.Grid.Envelope.MinY, minHeight,
                gridData.Grid.Envelope.MaxX, gridData.Grid.Envelope.MinY, minHeight,
                gridData.Grid.Envelope.MaxX, gridData.Grid.Envelope.MaxY, minHeight,
                gridData.Grid.Envelope.MinX, gridData.Grid.Envelope.MaxY, minHeight,
                polys, pts, ref counter);

            //sides first
            for (int j = 0; j < gridData.Grid.JUB; j++)
            {
                // Wall along the i = 0 edge: one quad per cell from node (0,j) to (0,j+1), rising
                // from minHeight to the cell's scaled value if it is mapped, or to zeroHeight if
                // not.
                int i = 0;

                double height = gridData.Mapping[i, j] ? gridData.Values[i, j] * scaleFactor * invertFactor : zeroHeight;

                createPolygon(
                gridData.Grid.ConnectionX[i, j], gridData.Grid.ConnectionY[i, j], minHeight,
                gridData.Grid.ConnectionX[i, j], gridData.Grid.ConnectionY[i, j], height,
                gridData.Grid.ConnectionX[i, j + 1], gridData.Grid.ConnectionY[i, j + 1], height,
                gridData.Grid.ConnectionX[i, j + 1], gridData.Grid.ConnectionY[i, j + 1], minHeight,
                polys, pts, ref counter);
            }

            for (int j = 0; j < gridData.Grid.JUB; j++)
            {
                // i here is the last node row; the adjacent cell row is i - 1, which is why
                // Mapping and Values use i - 1.
                int i = gridData.Grid.IUB;

                double height = gridData.Mapping[i - 1, j] ? gridData.Values[i - 1, j] * scaleFactor * invertFactor : zeroHeight;
                createPolygon(
                gridData.Grid.ConnectionX[i, j], gridData.Grid.ConnectionY[i, j], minHeight,
                gridData.Grid.ConnectionX[i, j], gridData.Grid.ConnectionY[i, j], height,
                gridData.Grid.ConnectionX[i, j + 1], gridData.Grid.ConnectionY[i, j + 1], height,
                gridData.Grid.ConnectionX[i, j + 1], gridData.Grid.ConnectionY[i, j + 1], minHeight,
                polys, pts, ref counter);
            }

            // Same walls along the j = 0 edge, stepping over i.
            for (int i = 0; i < gridData.Grid.IUB; i++)
            {
                int j = 0;

                double height = gridData.Mapping[i, j] ? gridData.Values[i, j] * scaleFactor * invertFactor : zeroHeight;

                createPolygon(
                gridData.Grid.ConnectionX[i, j], gridData.Grid.ConnectionY[i, j], minHeight,
                gridData.Grid.ConnectionX[i, j], gridData.Grid.ConnectionY[i, j], height,
                gridData.Grid.ConnectionX[i + 1, j], gridData.Grid.ConnectionY[i + 1, j], height,
                gridData.Grid.ConnectionX[i + 1, j], gridData.Grid.ConnectionY[i + 1, j], minHeight,
                polys, pts, ref counter);
            }

            for (int i = 0; i < gridData.Grid.IUB; i++)
            {
                // Last node column; its cells are at j - 1.
                int j = gridData.Grid.JUB;

                double height = gridData.Mapping[i, j - 1] ? gridData.Values[i, j - 1] * scaleFactor * invertFactor : zeroHeight;
                createPolygon(
                gridData.Grid.ConnectionX[i, j], gridData.Grid.ConnectionY[i, j], minHeight,
                gridData.Grid.ConnectionX[i, j], gridData.Grid.ConnectionY[i, j], height,
                gridData.Grid.ConnectionX[i + 1, j], gridData.Grid.ConnectionY[i + 1, j], height,
                gridData.Grid.ConnectionX[i + 1, j], gridData.Grid.ConnectionY[i + 1, j], minHeight,
                polys, pts, ref counter);
            }

            //now at the transitions between land and sea
            for (int i = 0; i < gridData.Grid.IUB; i++)
            {
                // For two neighbouring cells in j where exactly one is mapped, a wall is raised on
                // their shared node edge from the mapped cell's height to zeroHeight. Example:
                // Mapping[2,3] true and Mapping[2,4] false give a wall between nodes (2,4) and
                // (3,4) at height Values[2,3] × scaleFactor × invertFactor.
                for (int j = 0; j < gridData.Grid.JUB - 1; j++)
                {
                    if ((gridData.Mapping[i, j] && !gridData.Mapping[i, j + 1]) || (!gridData.Mapping[i, j] && gridData.Mapping[i, j + 1]))
                    {
                        double height = gridData.Mapping[i, j] ? gridData.Values[i, j] * scaleFactor * invertFactor : gridData.Values[i, j + 1] * scaleFactor * invertFactor;

                        createPolygon(
                        gridData.Grid.ConnectionX[i, j + 1], gridData.Grid.ConnectionY[i, j + 1], height,
                        gridData.Grid.ConnectionX[i, j + 1], gridData.Grid.ConnectionY[i, j + 1], zeroHeight,
                        gridData.Grid.ConnectionX[i + 1, j + 1], gridData.Grid.ConnectionY[i + 1, j + 1], zeroHeight,
                        gridData.Grid.ConnectionX[i + 1, j + 1], gridData.Grid.ConnectionY[i + 1, j + 1], height,
                        polys, pts, ref counter);
                    }
                }
            }

            // Same test for neighbours in i; the shared edge runs from node (i+1,j) to (i+1,j+1).
            for (int i = 0; i < gridData.Grid.IUB - 1; i++)
            {
                for (int j = 0; j < gridData.Grid.JUB; j++)
                {
                    if ((gridData.Mapping[i, j] && !gridData.Mapping[i + 1, j]) || (!gridData.Mapping[i, j] && gridData.Mapping[i + 1, j]))
                    {
                        double height = gridData.Mapping[i, j] ? gridData.Values[i, j] * scaleFactor * invertFactor : gridData.Values[i + 1, j] * scaleFactor * invertFactor;

                        createPolygon(
                        gridData.Grid.ConnectionX[i + 1, j], gridData.Grid.ConnectionY[i + 1, j], height,
                        gridData.Grid.ConnectionX[i + 1, j], gridData.Grid.ConnectionY[i + 1, j], zeroHeight,
                        gridData.Grid.ConnectionX[i + 1, j + 1], gridData.Grid.ConnectionY[i + 1, j + 1], zeroHeight,
                        gridData.Grid.ConnectionX[i + 1, j + 1], gridData.Grid.ConnectionY[i + 1, j + 1], height,
                        polys, pts, ref counter);
                    }
                }
            }

            // then all land areas
            for (int i = 0; i < gridData.Grid.IUB; i++)
            {
                for (int j = 0; j < gridData.Grid.JUB; j++)
                {
                    // Unmapped cells become flat quads at zeroHeight; mapped cells are left open
                    // here and covered by the mesh built below.
                    if (!gridData.Mapping[i, j])
                    {                        
                        createPolygon(
                            gridData.Grid.ConnectionX[i, j], gridData.Grid.ConnectionY[i, j], zeroHeight,
                            gridData.Grid.ConnectionX[i, j + 1], gridData.Grid.ConnectionY[i, j + 1], zeroHeight,
                            gridData.Grid.ConnectionX[i + 1, j + 1], gridData.Grid.ConnectionY[i + 1, j + 1], zeroHeight,
                            gridData.Grid.ConnectionX[i + 1, j], gridData.Grid.ConnectionY[i + 1, j], zeroHeight,
                            polys, pts, ref counter);

                    }                   
                }
            }


            vtkPolyData polyData = vtkPolyData.New();

            polyData.SetPoints(pts);
            polyData.SetPolys(polys);

            // Edges sharper than 60 degrees get split normals, so walls, base and land tiles shade
            // as separate flat faces.
            vtkPolyDataNormals normalFilter = vtkPolyDataNormals.New();
            normalFilter.SetInput(polyData);
            normalFilter.SetFeatureAngle(60);

            vtkPolyDataMapper polygonMapper = vtkPolyDataMapper.New();
            polygonMapper.SetInput(normalFilter.GetOutput());

            vtkActor polygonActor = vtkActor.New();
            polygonActor.SetMapper(polygonMapper);
            polygonActor.VisibilityOn();
            // The actor keeps the mapper alive after the local reference is disposed.
            polygonMapper.Dispose();

            IList<vtkActor> bottom = new List<vtkActor>();


            bottom.Add(polygonActor);

            //now the inner part
            vtkDataSet gridDs = VtkObjectConverter.ConvertGridData(gridData, invertFactor, 0);

            // vtkWarpScalar moves points by point scalars, so the per-cell values are first
            // averaged onto points.
            vtkCellDataToPointData cellDataToPointData = vtkCellDataToPointData.New();
            cellDataToPointData.SetInput(gridDs);

            vtkImageDataGeometryFilter geometryFilter = vtkImageDataGeometryFilter.New();
            geometryFilter.SetInput(cellDataToPointData.GetOutput());
            vtkWarpScalar warp = vtkWarpScalar.New();
            warp.SetInput(geometryFilter.GetOutput());
            // Uses the same scaleFactor as the walls, so the mesh meets the wall tops.
            warp.SetScaleFactor(scaleFactor);

            vtkPolyDataNormals normalFilter2 = vtkPolyDataNormals.New();
            normalFilter2.SetInput(warp.GetOutput());
            normalFilter2.SetFeatureAngle(60);

            // With no clip function set, vtkClipPolyData clips on point scalars. It keeps the
            // parts with scalar at or above zeroHeight, or at or below it when InsideOut is on for
            // the inverted case.
            vtkClipPolyData clipMesh = vtkClipPolyData.New();


            clipMesh.SetInput(normalFilter2.GetOutput());
            if (invert)
            {
                clipMesh.SetInsideOut(1);
            }
            clipMesh.SetValue(zeroHeight);

            vtkPolyDataMapper polyDataMapper = vtkPolyDataMapper.New();
            polyDataMapper.SetInput(clipMesh.GetOutput());
            // Without a lookup table the mesh is drawn in the actor's plain colour.
            polyDataMapper.ScalarVisibilityOff();

            if (lookupTable != null)
            {
                polyDataMapper.ScalarVisibilityOn();
                polyDataMapper.SetLookupTable(lookupTable);
                polyDataMapper.UseLookupTableScalarRangeOn();
            }

            vtkActor partialMeshActor = vtkActor.New();
            partialMeshActor.SetMapper(polyDataMapper);
            partialMeshActor.VisibilityOn();

            // The list always holds two actors: the wall, base and land actor first, then the
            // clipped surface mesh.
            bottom.Add(partialMeshActor);

            return bottom;
        }

        public static IList<vtkActor> CreateBottomActor(string gridDataFileName, bool invert = false, double scaleFactor = 0.00005, vtkScalarsToColors lookupTable = null)
        {
            // Reads the grid from the file and defers all the work to the GridData overload.
            GridData gridData = new GridData(gridDataFileName);
            return CreateBottomActor(gridData, invert, scaleFactor, lookupTable);
        }

        /// <summary>
        /// Creates a polygon
        /// </summary>
        /// <param name="x1">x of point1</param>
        /// <param name="y1">y of point1</param>
        /// <param name="z1">z of point1</param>
        /// <param name="x2">x of point2</param>
        /// <param name="y2">y of point2</param>
        /// <param name="z2">z of point2</param>
        /// <param name="x3">x of point3</param>
        /// <param name="y3">y of point3</param>
        /// <param name="z3">z of point3</param>
        /// <param name="x4">x of point4</param>
        /// <param name="y4">y of point4</param>
        /// <param name="z4">z of point4</param>
        /// <param name="cellArray">where the whole resulting polygon-object should be added too</param>
        /// <param name="points">where the points of this polygon should be added too</param>
        /// <param name="id">the id the first point should have</param>
        private static void createPolygon(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double x4, double y4, double z4, vtkCellArray cellArray, vtkPoints points, ref int id)
        {
            // The four corners are appended as new points, never shared with earlier quads. id
            // must equal the number of points in points before the call, or the cell will refer to
            // the wrong corners.
            points.InsertNextPoint(x1, y1, z1);
            points.InsertNextPoint(x2, y2, z2);
            points.InsertNextPoint(x3, y3, z3);
            points.InsertNextPoint(x4, y4, z4);

            var polygon = vtkPolygon.New();
            polygon.GetPointIds().SetNumberOfIds(4);
            // Example: with id 8, the cell refers to points 8, 9, 10 and 11, and id leaves as 12,
            // ready for the next call.
            polygon.GetPointIds().SetId(0, id);
            id++;
            polygon.GetPointIds().SetId(1, id);
            id++;
            polygon.GetPointIds().SetId(2, id);
            id++;
            polygon.GetPointIds().SetId(3, id);
            id++;

            cellArray.InsertNextCell(polygon);
        }

        public static vtkActor CreatePointsCloudFromXYZ(string xyzFileName, vtkScalarsToColors lookupTable, double invertFactor = 1)
        {
            // The loaded points are read through GeometryCollection; each geometry is cast to
            // IPoint, so any non-point geometry makes the cast throw.
            XYZPoints xyzPoints = XYZPoints.CreateFromFile(xyzFileName);

            vtkPoints pts = new vtkPoints();
            // The array is sized first, and InsertPoint then fills slot c for each geometry in
            // order.
            pts.SetNumberOfPoints(((GeometryCollection)xyzPoints).Geometries.Count());
            int c = 0;
            foreach (IGeometry g in ((GeometryCollection)xyzPoints).Geometries)
            {
                IPoint point = (IPoint)g;
                pts.InsertPoint(c, point.X, point.Y, point.Z);                
                c++;
            }

            vtkPolyData polyData = new vtkPolyData();
            vtkPointData pData = vtkPointData.New();
            vtkDataSetMapper dataSetMapper = vtkDataSetMapper.New();
            vtkPolyDataMapper polyDataMapper = vtkPolyDataMapper.New();

            vtkActor pointsActor = vtkActor.New();
            pointsActor.SetMapper(polyDataMapper);

            return pointsActor;
        }

        public static vtkScalarBarActor CreateScaleBarActor(string title, vtkScalarsToColors lookupTable)
        {
            vtkScalarBarActor scalarBarActor = vtkScalarBarActor.New();
            scalarBarActor.SetLookupTable(lookupTable);
            scalarBarActor.SetTitle(title);
            // printf-style format with no decimals: a tick at 12.7 is labelled "13".
            scalarBarActor.SetLabelFormat("%.0f");
            scalarBarActor.SetMaximumNumberOfColors(256);
            scalarBarActor.SetNumberOfLabels(5);      
            // Placed 15 by 10 pixels from the lower-left corner; width and height are fractions of
            // the viewport.
            scalarBarActor.SetDisplayPosition(15, 10);
            scalarBarActor.SetOrientationToHorizontal();
            scalarBarActor.SetWidth(0.25);
            scalarBarActor.SetHeight(0.07);
            
            return scalarBarActor;
        }

        /// <summary>
        /// Nine control points are spaced evenly over [0, 1] at steps of 0.125, and the table
        /// samples them at i/256 with one alpha for every entry.
        /// </summary>
        public static vtkLookupTable CreateMohidRainbowLookupTable(double min, double max, double alpha = 1)
        {
            vtkLookupTable lookupTable = vtkLogLookupTable.New();
            lookupTable.SetScaleToLinear();
            lookupTable.SetNumberOfTableValues(256);
            vtkColorTransferFunction colors = vtkColorTransferFunction.New();

            colors.AddRGBPoint(0.0, 0.0, 0.0, 0.5); colors.AddRGBPoint(0.125, 0.0, 0.0, 1.0); colors.AddRGBPoint(0.25, 0.0, 1.0, 1.0); colors.AddRGBPoint(0.375, 0.0, 1.0, 0.0); colors.AddRGBPoint(0.5, 0.5, 1.0, 0.0); colors.AddRGBPoint(0.625, 1.0, 1.0, 0.0); colors.AddRGBPoint(0.75, 1.0, 0.5, 0.0); colors.AddRGBPoint(0.875, 1.0, 0.0, 0.0); colors.AddRGBPoint(1.0, 0.5, 0.0, 0.0);

            for (int i = 0; i < 256; i++)
            {
                double[] d = colors.GetColor(Convert.ToDouble(i) / 256.0);
                lookupTable.SetTableValue(i, d[0], d[1], d[2], alpha);
            }
            // Maps min to entry 0 and max to entry 255, so with min 0 and max 256 each entry
            // covers one unit.
            lookupTable.SetValueRange(1, 1);
            lookupTable.SetTableRange(min, max);
            lookupTable.Build();
            // Set after Build, so the two end entries stay transparent: values at or beyond either
            // end of [min, max], and the lowest and highest bins, are not drawn.
            lookupTable.SetTableValue(0, 0, 0, 0, 0);
            lookupTable.SetTableValue(255, 0, 0, 0, 0);

            return lookupTable;
        }

        /// <summary>
        /// Same sampling as the table above, but fully opaque, and the end entries keep their
        /// sampled colours, so out-of-range values take the colour of the nearest end.
        /// </summary>
        public static vtkLookupTable CreateMohidDTMLookupTable(double min, double max)
        {
            vtkLookupTable lookupTable = vtkLogLookupTable.New();
            lookupTable.SetScaleToLinear();
            lookupTable.SetNumberOfTableValues(256);
            vtkColorTransferFunction colors = vtkColorTransferFunction.New();

            colors.AddRGBPoint(0, 0.06274509803921569, 0.2196078431372549, 0);
            colors.AddRGBPoint(0.125, 0.14901960784313725, 0.4980392156862745, 0.00392156862745098);
            colors.AddRGBPoint(0.25, 0.22745098039215686, 0.7568627450980392, 0.00392156862745098);
            colors.AddRGBPoint(0.375, 1, 0.9686274509803922, 0.6901960784313725);
            colors.AddRGBPoint(0.5, 0.9568627450980393, 0.6666666666666666, 0.3176470588235294);
            colors.AddRGBPoint(0.625, 0.9372549019607843, 0.5450980392156862, 0.00784313725490196);
            colors.AddRGBPoint(0.75, 0.803921568627451, 0.4392156862745098, 0.03529411764705882);
            colors.AddRGBPoint(0.875, 0.5803921568627451, 0.3215686274509804, 0.06666666666666667);
            colors.AddRGBPoint(1, 0.38823529411764707, 0.25882352941176473, 0.011764705882352941);

            for (int i = 0; i < 256; i++)
            {
                // Entry i samples the transfer function at i/256, so the last control point at 1.0
                // is approached but never sampled exactly.
                double[] d = colors.GetColor(Convert.ToDouble(i) / 256.0);
                lookupTable.SetTableValue(i, d[0], d[1], d[2], 1);
            }
            lookupTable.SetValueRange(1, 1);
            lookupTable.SetTableRange(min, max);
            lookupTable.Build();

            return lookupTable;
        }

    }
}
