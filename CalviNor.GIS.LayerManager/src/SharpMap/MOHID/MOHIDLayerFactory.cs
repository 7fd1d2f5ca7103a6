/*
 * Builds layers for two MOHID data kinds: surveyed cross sections as a vector layer, and SRTM
 * elevation samples as a point layer. Both wrap the layer in a PresistableLayer with the given
 * style or a default one. HGTLayer also records its inputs in HGTSource, so
 * FastPointLayer.RebuildFromInfo can call it again with the same arguments.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Brejc.DemLibrary;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using GeoAPI.Geometries;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Layers;

namespace SharpMap.MOHID
{
    /// <summary>Layers of MOHID data kinds that have no file-per-layer factory of their own.</summary>
    public static class MOHIDLayerFactory
    {
        /// <summary>The surveyed cross sections of a MOHID measured cross-section file.</summary>
        public static PresistableLayer MeasuredCrossSection(string fileName, LayerStyle layerStyle)
        {
            // A missing file fails here with FileNotFoundException, before any provider is
            // created.
            if (!File.Exists(fileName)) throw new FileNotFoundException("Cross section file not found", fileName);
            var layer = new VectorLayer(Path.GetFileNameWithoutExtension(fileName), new CrossSectionSurveyProvider(fileName));
            return new PresistableLayer(PresistableLayer.LayerTypes.MOHIDBasedVectorLayer, layer,
                layerStyle ?? StyleFactory.GetDefaultLineStyle()) { FileName = fileName };
        }

        /// <summary>
        /// The SRTM elevation samples (WGS84), moved by corrX/corrY, that then lie inside the box, read from the
        /// 1-degree .hgt tiles of the directory (named like N38W009.hgt); tiles that are not there are skipped.
        /// </summary>
        public static PresistableLayer HGTLayer(string srtmDirectory, Envelope box, double corrX, double corrY,
            LayerStyle layerStyle, IList<FeatureColumn> featureColumns)
        {
            var points = new List<IPoint>();
            var factory = NetTopologySuite.Geometries.GeometryFactory.Default;
            // The source keeps the box as given, before correction, in round-trip (R) form with
            // the invariant culture, so rebuilding parses exactly the same numbers.
            var source = string.Format(CultureInfo.InvariantCulture, "{0}${1:R}${2:R}${3:R}${4:R}${5:R}${6:R}",
                srtmDirectory, box.MinX, box.MaxX, box.MinY, box.MaxY, corrX, corrY);
            // Tiles are looked up in uncorrected coordinates, so the box is moved back by the
            // correction here and the samples are moved forward again below.
            box = new Envelope(box.MinX - corrX, box.MaxX - corrX, box.MinY - corrY, box.MaxY - corrY);
            // Every whole-degree tile the box touches is visited: a box from 38.2 to 39.5 north
            // visits rows 38 and 39, while one ending exactly on 39 stops at 38.
            for (int lat = (int)Math.Floor(box.MinY); lat < Math.Ceiling(box.MaxY); lat++)
            {
                for (int lon = (int)Math.Floor(box.MinX); lon < Math.Ceiling(box.MaxX); lon++)
                {
                    // Names use hemisphere letters with a two-digit latitude and a three-digit
                    // longitude: lat -1, lon -9 gives S01W009.hgt.
                    var tile = Path.Combine(srtmDirectory ?? string.Empty, string.Format("{0}{1:00}{2}{3:000}.hgt",
                        lat < 0 ? "S" : "N", Math.Abs(lat), lon < 0 ? "W" : "E", Math.Abs(lon)));
                    if (!File.Exists(tile)) continue;
                    var provider = new HGTProvider(RasterDigitalElevationModel.LoadHgtFile(tile), tile) { CorrX = corrX, CorrY = corrY };
                    var ds = new FeatureDataSet();
                    provider.ExecuteIntersectionQuery(box, ds);
                    foreach (FeatureDataTable table in ds.Tables)
                        foreach (FeatureDataRow row in table)
                        {
                            var c = row.Geometry.Coordinate;
                            points.Add(factory.CreatePoint(new Coordinate(c.X + corrX, c.Y + corrY, c.Z)));
                        }
                }
            }
            var layer = new FastPointLayer("SRTM", points.ToArray(), LayerManager.WGS84_Proj4String) { HGTSource = source };
            var xyz = layer.XYZPoints;
            // With no samples the value column spans 0..1, so the default gradient style still
            // gets a range.
            var feature = new FeatureColumn("Value", points.Count > 0 ? xyz.Minimum : 0, points.Count > 0 ? xyz.Maximum : 1);
            return new PresistableLayer(PresistableLayer.LayerTypes.XYZPointLayer, layer,
                layerStyle ?? StyleFactory.GetDefaultGradientStyle(feature.Minimum, feature.Maximum),
                featureColumns ?? new List<FeatureColumn> { feature }, feature);
        }
    }
}
