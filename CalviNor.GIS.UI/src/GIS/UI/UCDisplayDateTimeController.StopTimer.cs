namespace CalviNor.GIS.UI
{
    public partial class UCDisplayDateTimeController
    {
        /// <summary>Stops the display time timer if it runs (as the play button does).</summary>
        public void StopTimer()
        {
            if (CalviNor.Utils.DateTimeManager.Instance.TimerRunning)
                kryptonCheckButtonPlay_Click(this, null);
        }
    }
}
