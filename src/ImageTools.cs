using CoreGraphics;
using Foundation;
using UIKit;

namespace PrinoRia
{
	public static class ImageTools
	{
		/// <summary>
		/// Scales the image to the given size.
		/// </summary>
		public static UIImage ResizeImage (UIImage image, CGSize newSize)
		{
			return image.Scale (newSize);
		}

		/// <summary>
		/// Encodes the image as JPEG at the given quality (0 to 1).
		/// </summary>
		public static NSData CompressImage (UIImage image, double quality)
		{
			return image.AsJPEG ((float)quality);
		}
	}
}
