using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using CalviNor.GoogleEarth.UI;
using CalviNor.Utils;
using PT.FrameworkIntegration.UI.Forms;
using CalviNor.GIS.LayerManager;

namespace CalviNor.Plugins.Modules.GoogleEarth
{
    public partial class DlgCreatePoints : CollapsablePanelToolWindow
    {
        #region Variables

        private DlgDockableGoogleEarthWindow_v2 googleEarthWindow = null;                                   // Pointer to the Google Earth Window
        private IList<KMLCameraPositionView> points = new List<KMLCameraPositionView>();                    // Lista de posiciones de Camara
        private IList<KMLCameraPositionView> pointsForTour = new List<KMLCameraPositionView>();             // Lista de posiciones de camara para la creacion de la rutas
        private IList<KMLCameraTour> tours = new List<KMLCameraTour>();                                     // Lista de rutas

        private int index = 1;                                                                              // Nombre para los puntos

        #endregion

        #region Constructors

        public DlgCreatePoints(DlgDockableGoogleEarthWindow_v2 googleEarthWindow)
        {
            InitializeComponent();
            ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRight;
            this.googleEarthWindow = googleEarthWindow;
        }

        #endregion

        #region Form delegates

        /// <summary>
        /// Evento Load del Formulario
        /// </summary>
        private void DlgCreatePoints_Load(object sender, EventArgs e)
        {
            // A fresh SortableBindingList is wrapped around points each time it is bound. The grid
            // sorts that wrapper, while adds and removes go to points, so callers bind again after
            // they change the list.
            cameraPositionBindingSource.DataSource = new SortableBindingList<KMLCameraPositionView>(this.points);
            cameraPositionBindingSource.CurrentChanged += new EventHandler(cameraViewPointBindingSource_CurrentChanged);
            // Called once by hand so the buttons and the tour group match the empty list before
            // any CurrentChanged event fires.
            cameraViewPointBindingSource_CurrentChanged(null, null);

            cameraTourBindingSource.CurrentChanged += new EventHandler(cameraTourBindingSource_CurrentChanged);

            // Mono's DataGridView never raises RowValidating, so there a row's checks run when an
            // edit of it ends.
            if (Type.GetType("Mono.Runtime") != null)
            {
                kryptonDataGridViewCameraPositions.CellEndEdit += (s, a) => kryptonDataGridViewCameraPositions_RowValidating(s, new DataGridViewCellCancelEventArgs(a.ColumnIndex, a.RowIndex));
                kryptonDataGridViewToursPositions.CellEndEdit += (s, a) => kryptonDataGridViewToursPositions_RowValidating(s, new DataGridViewCellCancelEventArgs(a.ColumnIndex, a.RowIndex));
            }

            kryptonTextBoxTourName.Text = "Tour @ " + DateTime.Now.ToString("dd-MM-yyyy HH_mm_ss");
        }

        #region Evento CurrentChanged del DataBinding de la PosicionCamara

        /// <summary>
        /// Evento Current Changed del Databinding de la PosicionCamara
        /// </summary>
        private void cameraViewPointBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            //Comprueba si hay posiciones de camara
            bool cameraPositionsExist = (points.Count == 0) ? false : true;

            //Deshabilita o habilita los botones necesarios
            kryptonButtonDeletePosition.Enabled = cameraPositionsExist;
            kryptonButtonClearPositions.Enabled = cameraPositionsExist;

            // The tour group is enabled exactly while positions exist. On the step to empty, all
            // tours and tour positions are dropped and the date pickers are set again from Google
            // Earth. The guard on Enabled keeps this reset from running again on later events.
            if (kryptonGroupTour.Enabled && !cameraPositionsExist)
            {
                kryptonGroupTour.Enabled = false;
                kryptonDateTimePickerBeginDate.Value = dateTimePicketDate();
                kryptonDateTimePickerEndDate.Value = dateTimePicketDate();
                cameraPositionOriginBindingSource.DataSource = null;
                cameraPositionDestinationBindingSource.DataSource = null;
                cameraTourBindingSource.DataSource = null;
                tours.Clear();
                pointsForTour.Clear();
            }
            else
            {
                // On the first position after an empty list, the dates are seeded before the group
                // is enabled.
                if (!kryptonGroupTour.Enabled && cameraPositionsExist)
                {
                    kryptonDateTimePickerBeginDate.Value = dateTimePicketDate();
                    kryptonDateTimePickerEndDate.Value = dateTimePicketDate();
                    kryptonGroupTour.Enabled = true;
                }

                // ResetBindings makes the origin and destination combos show the current
                // pointsForTour contents.
                cameraPositionOriginBindingSource.ResetBindings(false);
                cameraPositionDestinationBindingSource.ResetBindings(false);
            }
        }

        #endregion

        #region Evento CurrentChanges del DataBinding de la ListaPosiciones

        /// <summary>
        /// Evento Current Changed del Databinding de la Lista de posiciones 
        /// </summary>
        private void cameraTourBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            //Comprueba que haya alguna ruta
            bool enabledButtons = (tours.Count == 0) ? false : true;

            //Deshabilita o habilita los botones necesarios
            kryptonButtonDeleteTour.Enabled = enabledButtons;
            kryptonButtonClearTour.Enabled = enabledButtons;
            kryptonButtonSaveTour.Enabled = enabledButtons;
            kryptonButtonPreviewTour.Enabled = enabledButtons;
        }

        #endregion

        #region Eventos del datagridview de PosicionesCamara

        //Evento CellDoubleClick
        private void kryptonDataGridViewCameraPoints_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            KMLCameraPositionView point = cameraPositionBindingSource.Current as KMLCameraPositionView;
            if (point != null)
            {
                this.googleEarthWindow.SetCameraViewPosition(point.Latitude, point.Longitude, point.Altitude, point.AltitudeMode, point.Heading, point.Tilt, point.Roll);
                if (point.DateTimeBegin.HasValue)
                {
                    this.googleEarthWindow.SetGEDate(point.DateTimeBegin, point.DateTimeEnd);
                }
            }
        }

        #endregion

        #region Eventos boton kryptonButtonAddCameraPoint

        //Evento Click click para anadir una posicion de camara a la lista
        private void kryptonButtonAddCameraPoint_Click(object sender, EventArgs e)
        {
            // Obtiene la posicion de la camara
            dynamic position = this.googleEarthWindow.GetCameraViewPosition();
            // GetCameraViewPosition returns a Boolean instead of a camera when no view can be
            // read, so nothing is added.
            if (position is Boolean) return;

            // Agrega el punto a la lista de posiciones y refresca el grid
            addPosition(new KMLCameraPositionView("P" + index.ToString("00"), position.getLatitude, position.getLongitude, position.getAltitude, (FC.GEPluginCtrls.AltitudeMode)position.getAltitudeMode,
                position.getTilt, position.getRoll, position.getHeading));
            // The grid is bound again after the add because of the wrapper set up in Load.
            index++;
            cameraPositionBindingSource.DataSource = new SortableBindingList<KMLCameraPositionView>(this.points);

        }

        #endregion

        #region Botones para eliminar puntos de camara

        //Evento Click para eliminar un punto de camara
        private void kryptonButtonDeletePosition_Click(object sender, EventArgs e)
        {
            KMLCameraPositionView position = cameraPositionBindingSource.Current as KMLCameraPositionView;
            if (!ckeckPositionsToDelete(position))
                MessageBox.Show(Properties.Resources.DlgCreatePoints_kryptonButtonDeletePosition_Click_1, Properties.Resources.DlgCreatePoints_kryptonButtonDeletePosition_Click_Delete_Camera_Position, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                removePosition(position);
        }

        //Evento Click para eliminar todos los puntos de camara
        private void kryptonButtonClearPositions_Click(object sender, EventArgs e)
        {
            // With no tours the positions are cleared without asking. With tours, only an explicit
            // Yes clears them, and the tours then go with the positions through the empty-list
            // reset.
            if (tours.Count == 0)
                clearPosition();
            else if (MessageBox.Show(Properties.Resources.DlgCreatePoints_kryptonButtonClearPositions_Click_2, Properties.Resources.DlgCreatePoints_kryptonButtonClearPositions_Click_Clear_Positions, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
                clearPosition();
        }

        #endregion

        #region Botones para los tours

        //Evento Click para anadir la ultima posicion
        private void kryptonButtonTourAdd_Click(object sender, EventArgs e)
        {
            //Comprueba el tiempo especificado es correcto
            if (checkStartDateBeforeEndDate(kryptonDateTimePickerBeginDate.Value, kryptonDateTimePickerEndDate.Value))
            {
                //Anade la ruta
                tours.Add(new KMLCameraTour((KMLCameraPositionView)cameraPositionOriginBindingSource.Current, (KMLCameraPositionView)cameraPositionDestinationBindingSource.Current,
                    (double)kryptonNumericUpDownDuration.Value, kryptonDateTimePickerBeginDate.Value, kryptonDateTimePickerEndDate.Value));
                cameraTourBindingSource.DataSource = new SortableBindingList<KMLCameraTour>(tours);

                //Cambia las fechas para repetir la operacion
                kryptonComboBoxCameraPositionFrom.SelectedIndex = kryptonComboBoxCameraPositionTo.SelectedIndex;
                kryptonDateTimePickerBeginDate.Value = kryptonDateTimePickerEndDate.Value;
            }
        }

        //Evento Click para eliminar la posicion seleccionada
        private void kryptonButtonDeleteTour_Click(object sender, EventArgs e)
        {
            KMLCameraTour tour = cameraTourBindingSource.Current as KMLCameraTour;
            // The tour is removed through the binding source, which wraps tours, so the grid drops
            // its row.
            cameraTourBindingSource.Remove(tour);
            tours.Remove(tour);
        }

        //Evento Click para eliminar todas la posiciones
        private void kryptonButtonClearTour_Click(object sender, EventArgs e)
        {
            tours.Clear();
            cameraTourBindingSource.Clear();
        }

        //Evento Click para guardar la rute en un archivo KML
        private void kryptonButtonSaveTour_Click(object sender, EventArgs e)
        {
            //String carpeta donde almacenar las rutas
            string initPath = Path.Combine(CalviNor.Utils.ConfigurationBase.MyDocumentsFolder, "webroot");
            saveFileDialogKml.InitialDirectory = initPath;           

            //Mostramos el dialogo para guardar el KML
            if (!double.TryParse(kryptonTextBoxMaxOffset.Text, out double maxOffset))
                MessageBox.Show(Properties.Resources.DlgCreatePoints_kryptonTextBoxMaxOffset_Max_offset_must_be_a_number, Properties.Resources.DlgCreatePoints_kryptonTextBoxMaxOffset_Invalid_Max_Offset, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (saveFileDialogKml.ShowDialog() == DialogResult.OK)
            {
                KMLConverter.SaveKMLTour(saveFileDialogKml.FileName, tours, kryptonTextBoxTourName.Text, maxOffset);
            }
        }

        //Evento para previsualizar la ruta
        private void kryptonButtonTourPreview_Click(object sender, EventArgs e)
        {
            if (!double.TryParse(kryptonTextBoxMaxOffset.Text, out double maxOffset))
            {
                MessageBox.Show(Properties.Resources.DlgCreatePoints_kryptonTextBoxMaxOffset_Max_offset_must_be_a_number, Properties.Resources.DlgCreatePoints_kryptonTextBoxMaxOffset_Invalid_Max_Offset, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The preview writes a temporary file that PreviewTour reads right away. The file is
            // deleted as soon as PreviewTour returns. A failed delete is ignored and leaves the
            // temp file behind.
            string tourKmlFile = Path.GetTempFileName();
            KMLConverter.SaveKMLTour(tourKmlFile, tours, "Tour preview @ " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), maxOffset);
            googleEarthWindow.PreviewTour(tourKmlFile);
            try
            {
                File.Delete(tourKmlFile);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Eventos del Google Earth Window

        //Evento que salta cuando se quiere Grabar el recorrido de la Ruta
        private void googleEarthWindow_GoogleEarthPluginStartRecording(object sender, EventArgs e)
        {
            using (DlgSaveScreenShot dlgScreenShot = new DlgSaveScreenShot())
            {
                dlgScreenShot.ShowDialog();
            }
        }

        #endregion

        #region Metodos auxiliares de la Pantalla

        /// <summary>
        /// Anade un punto de camara a los diferentes DataBindings
        /// </summary>
        /// <param name="camera">Camara anadida</param>
        private void addPosition(KMLCameraPositionView camera)
        {
            // Each camera is added to both lists and to both combo columns by name. removePosition
            // must undo all four in the same way, or the tour editor will show names that have no
            // position.
            this.points.Add(camera);
            this.pointsForTour.Add(camera);
            OriginString.Items.Add(camera.Name);
            DestinationString.Items.Add(camera.Name);

            // Both combo binding sources share the same pointsForTour list instance.
            cameraPositionOriginBindingSource.DataSource = pointsForTour;
            cameraPositionDestinationBindingSource.DataSource = pointsForTour;
        }

        /// <summary>
        /// Elimina un punto de camara de los diferentes DataBindings
        /// </summary>
        /// <param name="camera">Camara eliminada</param>
        private void removePosition(KMLCameraPositionView camera)
        {
            cameraPositionBindingSource.Remove(camera);
            this.points.Remove(camera);
            this.pointsForTour.Remove(camera);
            OriginString.Items.Remove(camera.Name);
            DestinationString.Items.Remove(camera.Name);

            cameraPositionOriginBindingSource.ResetBindings(false);
            cameraPositionDestinationBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Elimina todas las camaras de los diferente DataBindings
        /// </summary>
        private void clearPosition()
        {
            // pointsForTour is not cleared here. It is emptied by the CurrentChanged handler when
            // the list becomes empty and the tour group is disabled.
            this.points.Clear();
            OriginString.Items.Clear();
            DestinationString.Items.Clear();
            cameraPositionBindingSource.Clear();
            this.index = 1;
        }

        /// <summary>
        /// Comprueba si se puede eliminar el punto de vista de camara que se intenta eliminar
        /// </summary>
        /// <param name="camera">Posicion de camara a eliminar</param>
        /// <returns>TRUE si se puede eliminarFALSE en caso contrario</returns>
        private bool ckeckPositionsToDelete(KMLCameraPositionView camera)
        {
            // A position is counted as used when its name matches either end of any tour, so the
            // check goes by name rather than by reference.
            IList<KMLCameraTour> result = tours.Where(t => (camera.Name == t.OriginString || camera.Name == t.DestinationString)).ToList();
            if (result.Count == 0) return true;
            return false;
        }

        /// <summary>
        /// Obtiene la fecha de un objeto de tiempo de Google Earth
        /// </summary>
        private DateTime? getDateTime(dynamic dateTime)
        {
            // Only the begin of a KmlTimeSpan is used, so a span returns its start date. Any other
            // primitive type gives null.
            if (dateTime.getType() == "KmlTimeSpan")
            {
                DateTime? beginDate = formatDateTime(dateTime.getBegin().get());
                return beginDate;
            }
            else if (dateTime.getType() == "KmlTimeStamp")
            {
                DateTime? timeDate = formatDateTime(dateTime.getWhen().get());
                return timeDate;
            }
            else return null;
        }

        /// <summary>
        /// Constructor fecha
        /// </summary>
        private DateTime formatDateTime(string dateTimeString)
        {
            // Accepts the truncated KML date forms by length: more than 10 characters reads
            // "yyyy-MM-ddTHH:mm:ss" by fixed offsets, more than 7 reads year-month-day, more than
            // 4 reads year-month with day 1, anything else reads only the year. Example: "2011-06"
            // gives 1 June 2011 at midnight. Any time zone suffix after the seconds is ignored.
            if (dateTimeString.Length > 10)
                return new DateTime(Convert.ToInt32(dateTimeString.Substring(0, 4)), Convert.ToInt32(dateTimeString.Substring(5, 2)), Convert.ToInt32(dateTimeString.Substring(8, 2)), Convert.ToInt32(dateTimeString.Substring(11, 2)), Convert.ToInt32(dateTimeString.Substring(14, 2)), Convert.ToInt32(dateTimeString.Substring(17, 2)));
            else if (dateTimeString.Length > 7)
                return new DateTime(Convert.ToInt32(dateTimeString.Substring(0, 4)), Convert.ToInt32(dateTimeString.Substring(5, 2)), Convert.ToInt32(dateTimeString.Substring(8, 2)));
            else if (dateTimeString.Length > 4)
                return new DateTime(Convert.ToInt32(dateTimeString.Substring(0, 4)), Convert.ToInt32(dateTimeString.Substring(5, 2)), 1);
            else
                return new DateTime(Convert.ToInt32(dateTimeString.Substring(0, 4)), 1, 1);
        }

        /// <summary>
        /// Obtine la fecha de GE para inicializar los DataPicker
        /// </summary>
        private DateTime dateTimePicketDate()
        {
            // When Google Earth reports no time the pickers fall back to the local current time.
            // When it reports a time, the result of getDateTime is read with .Value.
            dynamic gedate = this.googleEarthWindow.GetTime();

            DateTime? date = null;

            if (gedate != null)
            {
                date = getDateTime(gedate);
                return date.Value;
            }
            else
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Comprueba que la fecha de inicio es menor que la fecha de final
        /// </summary>
        /// <param name="startDate">Fecha de inicio</param>
        /// <param name="endDate">Fecha de fin</param>
        /// <returns></returns>
        private bool checkStartDateBeforeEndDate(DateTime startDate, DateTime endDate)
        {
            if (startDate.CompareTo(endDate) > 0)
            {
                MessageBox.Show(Properties.Resources.DlgCreatePoints_checkStartDateBeforeEndDate_End_Date_must_be_equal_or_latter_than_start_date, Properties.Resources.DlgCreatePoints_checkStartDateBeforeEndDate_Invalid_Date, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
                return (true);
        }

        /// <summary>
        /// Comprueba que la fecha de inicio es menor que la fecha de final
        /// Actualiza en caso de ser necesario las posiciones de origen y destino
        /// </summary>
        /// <returns></returns>
        private bool tourValidation()
        {
            KMLCameraTour selectedTour = (KMLCameraTour)cameraTourBindingSource.Current;
            KMLCameraPositionView cameraPosition;

            //Si han cambiado la posicion de origen
            if (selectedTour.OriginString != selectedTour.Origin.Name)
            {
                cameraPosition = points.Where(p => (p.Name == selectedTour.OriginString)).SingleOrDefault();
                selectedTour.Origin = cameraPosition;
                selectedTour.ResetOriginPositions();
            }

            //Si han cambiado la posicion de destino
            if (selectedTour.DestinationString != selectedTour.Destination.Name)
            {
                cameraPosition = points.Where(p => (p.Name == selectedTour.DestinationString)).SingleOrDefault();
                selectedTour.Destination = cameraPosition;
                selectedTour.ResetDestinationPositions();
            }

            //Comprueba las fechas
            if (!checkStartDateBeforeEndDate(selectedTour.DateTimeBegin.Value, selectedTour.DateTimeEnd.Value)){
                return false;
            }

            return true;
        }
        #endregion
        #endregion

        #region RowValidating

        private void kryptonDataGridViewToursPositions_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (!tourValidation())
            {
                e.Cancel = true;
            }
        }

        private void kryptonDataGridViewCameraPositions_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Runs after a name edit. The edited name must occur exactly once in points, because
            // tours find their positions by name. A duplicate cancels validation and keeps the row
            // in edit.
            string name = ((KMLCameraPositionView)kryptonDataGridViewCameraPositions.Rows[e.RowIndex].DataBoundItem).Name;
            IList<KMLCameraPositionView> cameraPositions = points.Where(p => (p.Name == name)).ToList();
            // A valid name refreshes the tour grid, which shows positions by name: the tours on
            // this position and the lists of its From and To columns take the new name.
            if (cameraPositions.Count == 1)
            {
                foreach (KMLCameraTour tour in tours)
                {
                    if (tour.Origin == cameraPositions[0]) tour.ResetOriginPositions();
                    if (tour.Destination == cameraPositions[0]) tour.ResetDestinationPositions();
                }
                OriginString.Items.Clear();
                OriginString.Items.AddRange(points.Select(p => p.Name).ToArray());
                DestinationString.Items.Clear();
                DestinationString.Items.AddRange(points.Select(p => p.Name).ToArray());
                kryptonDataGridViewToursPositions.Refresh();
            }
            else
            {
                MessageBox.Show(String.Format(Properties.Resources.DlgCreatePoints_kryptonDataGridViewCameraPositions_1, name), Properties.Resources.DlgCreatePoints_kryptonDataGridViewCameraPositions_RowValidating_Name_repeated, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                e.Cancel = true;
            }
                
        }
        #endregion

        #region Guardar y abrir posiciones de camara

        private void buttonSpecHeaderGroupSaveCameraPositions_Click(object sender, EventArgs e)
        {
            if (saveFileDialogXml.ShowDialog() == DialogResult.OK)
            {
                KMLCameraPositionXml serializad = new KMLCameraPositionXml(points, tours);
                string fileName = saveFileDialogXml.FileName;
                // A ".xml" extension is added only when the name does not already end with it. The
                // check is case-sensitive.
                if (!fileName.EndsWith(".xml")) fileName += ".xml";
                serializad.Save(fileName);
            }
        }

        private void buttonSpecHeaderGroupLoadCameraPositions_Click(object sender, EventArgs e)
        {
            // Loading replaces the current data, so with positions present only an explicit Yes
            // continues.
            if (points.Count != 0)
                if (MessageBox.Show(Properties.Resources.DlgCreatePoints_buttonSpecHeaderGroupLoadCameraPositions_Click_1, Properties.Resources.DlgCreatePoints_buttonSpecHeaderGroupLoadCameraPositions_Click_Load_Points, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

            if (loadFileDialogXml.ShowDialog() == DialogResult.OK)
            {
                KMLCameraPositionXml serializad = new KMLCameraPositionXml();
                serializad = serializad.Load(loadFileDialogXml.FileName);

                points = serializad.Positions;
                // pointsForTour gets its own copy, as addPosition adds each camera to both lists.
                // The grids are bound through the sortable wrapper, as after adds. The index
                // counter is not changed.
                pointsForTour = new List<KMLCameraPositionView>(points);
                tours = serializad.Tours;
                // The From and To columns list the loaded positions, not the ones they replace.
                OriginString.Items.Clear();
                OriginString.Items.AddRange(points.Select(p => p.Name).ToArray());
                DestinationString.Items.Clear();
                DestinationString.Items.AddRange(points.Select(p => p.Name).ToArray());

                cameraPositionBindingSource.DataSource = new SortableBindingList<KMLCameraPositionView>(points);
                cameraPositionOriginBindingSource.DataSource = pointsForTour;
                cameraPositionDestinationBindingSource.DataSource = pointsForTour;
                cameraTourBindingSource.DataSource = new SortableBindingList<KMLCameraTour>(tours);
            }
        }
        #endregion
    }
}
