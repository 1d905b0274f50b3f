using CoreGraphics;
using UIKit;

namespace PrinoRia
{
	public static class UIHelper
	{
		/// <summary>
		/// The media types an image picker offers: pictures only.
		/// </summary>
		public static string[] GetAllImageTypes ()
		{
			return new string[] { "public.image" };
		}

		/// <summary>
		/// The area a page takes: the screen below the status and navigation bars.
		/// </summary>
		public static CGRect PageRectangle ()
		{
			return new CGRect (0, 0, UIScreen.MainScreen.Bounds.Width, UIScreen.MainScreen.Bounds.Height - ConstantData.ADJUST_PIXEL - 44);
		}
	}
}
