// Stand-in for CoreGraphics (Microsoft.iOS): the point, size and rectangle values.
namespace CoreGraphics
{
    /// <summary>
    /// Coordinates and sizes are double here; Microsoft.iOS uses nfloat for them.
    /// </summary>
    public struct CGPoint
    {
        public CGPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public struct CGSize
    {
        public CGSize(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; set; }
        public double Height { get; set; }
    }

    public struct CGRect
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
