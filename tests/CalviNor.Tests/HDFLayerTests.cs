/*
 * Builds a time-stepped HDF layer through LayerFactory and checks that the field it shows follows
 * the display time. It then saves the map state and loads it into a fresh LayerManager, checking
 * that the layer comes back with its type, its fields, its root group and its style.
 */
using System;
using System.IO;
using System.Linq;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Utils;
using SharpMap.Layers;
using Xunit;

namespace CalviNor.Tests
{
    // 007's HDF grid data animation: added through the LayerFactory, stepped by the display time,
    // and saved in the map state and rebuilt from its file on load.
    [Collection("HDF5")]
    public class HDFLayerTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder, which Dispose removes.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calvinor-gishdf-" + Guid.NewGuid().ToString("N"));
        private readonly string path;

        public HDFLayerTests()
        {
            Directory.CreateDirectory(dir);
            path = ToolTestFiles.HdfResults(Path.Combine(dir, "results.hdf5"), false);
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
            // The style's range of 0 to 30 is what must survive the save and load.
            var layer = LayerFactory.HDFCollection(path, "temperature", "WaterPoints2D", 1, true, style, "/Results");
            lm.AddLayer(layer);

            var animation = Assert.IsType<HDFGridDataAnimation>(layer.Layer);
            Assert.Equal(new[] { new DateTime(2022, 6, 1, 0, 0, 0), new DateTime(2022, 6, 1, 1, 0, 0) }, animation.Instants);
            // Adding the layer registers it with the manager as its only time-based layer.
            Assert.Single(lm.TimeBasedLayers);

            // The offset is reset so that DisplayTime alone decides which instant is shown.
            DateTimeManager.Instance.ResetOffSet();
            DateTimeManager.Instance.DisplayTime = new DateTime(2022, 6, 1, 1, 0, 0);
            animation.SetLayerVisibility();
            // Exactly one child layer is enabled, the one holding the second instant.
            var shown = animation.Layers.Where(l => l.Enabled).Cast<FastGridDataLayer>().Single();
            Assert.Equal(ToolTestFiles.Temperature(2, 1, 2), shown.GridData.Values[1, 2], 9);

            var stateFile = Path.Combine(dir, "map.xml");
            lm.Save(stateFile);
            var loaded = new LayerManager(800, 600);
            // The new manager shares no objects with the first, so everything checked below comes
            // from the saved file.
            loaded.LoadLayerManagerFromXML(stateFile);

            var reloaded = Assert.Single(loaded.Layers);
            Assert.Equal(PresistableLayer.LayerTypes.HDFGridDataAnimation, reloaded.LayerType);
            var reloadedAnimation = Assert.IsType<HDFGridDataAnimation>(reloaded.Layer);
            // The rebuilt layer has one child per instant of the HDF file.
            Assert.Equal(2, reloadedAnimation.Layers.Count);
            Assert.Equal("/Results", reloaded.GetHDFRootGroup());
            // The style maximum of 30 is restored from the saved state.
            Assert.Equal(30, ((GradientLayerStyle)reloadedAnimation.LayerStyle).MaxValue);
        }
    }
}
