/*
 * Presenter content that draws a blank 1×1 bitmap for any instant; Clone returns a new instance.
 */
namespace CalviNor.Utils.Presenter
{
	public class HorizontalScaleContent : PresenterContent
	{
		public override System.Drawing.Image GetCurrentContent(System.DateTime? currentInstant = null)
		{
			return new System.Drawing.Bitmap(1, 1);
		}

		public override System.Object Clone()
		{
			return new HorizontalScaleContent();
		}
	}
}
