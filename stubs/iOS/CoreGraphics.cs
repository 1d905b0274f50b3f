// Stand-in for iOS's CoreGraphics: the geometry types PrinoRia calls.
namespace CoreGraphics
{
	public struct CGRect
	{
		public CGRect(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
		/// <summary>
		/// Coordinates are double here, where iOS's CGRect uses nfloat.
		/// </summary>
		public double X { get; set; }
		public double Y { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
	}

	public struct CGSize
	{
		public CGSize(double width, double height) { Width = width; Height = height; }
		public double Width { get; set; }
		public double Height { get; set; }
	}
}
