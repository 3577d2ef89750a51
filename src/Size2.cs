namespace zalromex.screen_size
{
    /// <summary>
    /// A size with double width and height; the selection tool keeps the mouse offset in it.
    /// </summary>
    class Size2
    {
        public double Width;
        public double Height;
    }
}
