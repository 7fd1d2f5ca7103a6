using System;
using System.IO;
using System.Linq;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Utils;
using HDF5DotNet;
using SharpMap.Layers;
using Xunit;

namespace CalviNor.Tests
{
    // 007's HDF grid data animation: added through the LayerFactory, stepped by the display time,
    // and saved in the map state and rebuilt from its file on load.
    [Collection("HDF5")]
    public class HDFLayerTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calvinor-gishdf-" + Guid.NewGuid().ToString("N"));
        private readonly string path;

        // 2 x 3 cells of 0.5 x 0.25 degrees from (-9, 38), two instants; MOHID stores fields as J x I.
        private const int I = 2, J = 3;

        private static double Temperature(int instant, int i, int j)
        {
            return 10 * instant + i + 0.5 * j;
        }

        public HDFLayerTests()
        {
            Directory.CreateDirectory(dir);
            path = Path.Combine(dir, "results.hdf5");
            lock (HDFReader.HdfLocker)
            {
                H5.Open();
                H5FileId file = H5F.create(path, H5F.CreateMode.ACC_TRUNC);
                H5GroupId grid = H5G.create(file, "/Grid");
                var lon = new double[J + 1, I + 1];
                var lat = new double[J + 1, I + 1];
                for (int j = 0; j <= J; j++)
                    for (int i = 0; i <= I; i++)
                    {
                        lon[j, i] = -9 + 0.5 * j;
                        lat[j, i] = 38 + 0.25 * i;
                    }
                Write(grid, "Longitude", lon);
                Write(grid, "Latitude", lat);
                Write(grid, "ConnectionX", lon);
                Write(grid, "ConnectionY", lat);
                Write(grid, "WaterPoints2D", H5T.H5Type.NATIVE_INT, new H5Array<int>(new int[J, I] { { 1, 1 }, { 1, 1 }, { 1, 1 } }), J, I);
                H5G.close(grid);
                H5GroupId time = H5G.create(file, "/Time");
                Write(time, "Time_00001", H5T.H5Type.NATIVE_DOUBLE, new H5Array<double>(new double[] { 2022, 6, 1, 0, 0, 0 }), 6);
                Write(time, "Time_00002", H5T.H5Type.NATIVE_DOUBLE, new H5Array<double>(new double[] { 2022, 6, 1, 1, 0, 0 }), 6);
                H5G.close(time);
                H5GroupId results = H5G.create(file, "/Results");
                H5GroupId temperature = H5G.create(results, "temperature");
                for (int n = 1; n <= 2; n++)
                {
                    var values = new double[J, I];
                    for (int i = 0; i < I; i++)
                        for (int j = 0; j < J; j++)
                            values[j, i] = Temperature(n, i, j);
                    Write(temperature, "temperature_" + n.ToString("00000"), values);
                }
                H5G.close(temperature);
                H5G.close(results);
                H5F.close(file);
            }
        }

        private static void Write(H5GroupId group, string name, double[,] values)
        {
            Write(group, name, H5T.H5Type.NATIVE_DOUBLE, new H5Array<double>(values), values.GetLength(0), values.GetLength(1));
        }

        private static void Write<T>(H5GroupId group, string name, H5T.H5Type type, H5Array<T> buffer, params long[] dims)
        {
            H5DataSpaceId space = H5S.create_simple(dims.Length, dims);
            H5DataSetId dataSet = H5D.create(group, name, type, space);
            H5D.write(dataSet, new H5DataTypeId(type), buffer);
            H5D.close(dataSet);
            H5S.close(space);
        }

        public void Dispose()
        {
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        [Fact]
        public void HDFGridLayer_StepsWithTheDisplayTime_AndIsRebuiltFromTheSavedMap()
        {
            var lm = new LayerManager(800, 600);
            var style = new GradientLayerStyle("Temperature", 0, 30);
            var layer = LayerFactory.HDFCollection(path, "temperature", "WaterPoints2D", 1, true, style, "/Results");
            lm.AddLayer(layer);

            var animation = Assert.IsType<HDFGridDataAnimation>(layer.Layer);
            Assert.Equal(new[] { new DateTime(2022, 6, 1, 0, 0, 0), new DateTime(2022, 6, 1, 1, 0, 0) }, animation.Instants);
            Assert.Single(lm.TimeBasedLayers);

            DateTimeManager.Instance.ResetOffSet();
            DateTimeManager.Instance.DisplayTime = new DateTime(2022, 6, 1, 1, 0, 0);
            animation.SetLayerVisibility();
            var shown = animation.Layers.Where(l => l.Enabled).Cast<FastGridDataLayer>().Single();
            Assert.Equal(Temperature(2, 1, 2), shown.GridData.Values[1, 2], 9);

            var stateFile = Path.Combine(dir, "map.xml");
            lm.Save(stateFile);
            var loaded = new LayerManager(800, 600);
            loaded.LoadLayerManagerFromXML(stateFile);

            var reloaded = Assert.Single(loaded.Layers);
            Assert.Equal(PresistableLayer.LayerTypes.HDFGridDataAnimation, reloaded.LayerType);
            var reloadedAnimation = Assert.IsType<HDFGridDataAnimation>(reloaded.Layer);
            Assert.Equal(2, reloadedAnimation.Layers.Count);
            Assert.Equal("/Results", reloaded.GetHDFRootGroup());
            Assert.Equal(30, ((GradientLayerStyle)reloadedAnimation.LayerStyle).MaxValue);
        }
    }
}
