namespace zalromex
{
    /// <summary>
    /// A rectangle with double coordinates, so the red selection can be moved and resized in the
    /// preview without losing fractions; a class, so callers can hold null for "not set".
    /// </summary>
    class Rectangle2
    {
        public double X;
        public double Y;
        public double Width;
        public double Height;

        public Rectangle2()
        {
        }

        public Rectangle2(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double Right { get { return X + Width; } }

        public double Bottom { get { return Y + Height; } }
    }
}
