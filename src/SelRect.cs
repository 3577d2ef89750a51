using System;
using System.Drawing;

namespace zalromex
{
    /// <summary>
    /// The crop selections of one project, one per density ("hdpi" or "mdpi"). Rectangles are kept
    /// in preview coordinates; convertToRealCoords and convertToScaledCoords map them to and from
    /// pixels of the padded image; the pad size is part of the padded image, so they need no more.
    /// </summary>
    class SelRect
    {
        Size mPaddedImageSize;
        Size mPreviewSize;

        public Rectangle2 SelectionRectangleHdpi = null;
        public Rectangle2 SelectionRectangleMdpi = null;

        public SelRect(Size paddedImageSize, Size padSize, Size previewSize)
        {
            mPaddedImageSize = paddedImageSize;
            mPreviewSize = previewSize;
        }

        /// <summary>
        /// The largest rectangle with the density's width:height (1080x960 for hdpi, 640x480 for
        /// mdpi) that fits the padded image, centred and cut to whole pixels there, then scaled into
        /// the preview. A padded image at least the target size gives a crop at least that size.
        /// </summary>
        public Rectangle2 getMaxSelectionRectangle(string type)
        {
            Size target = type == "mdpi" ? new Size(640, 480) : new Size(1080, 960);
            double width = mPaddedImageSize.Width;
            double height = Math.Floor(width * target.Height / target.Width);
            if (height > mPaddedImageSize.Height)
            {
                height = mPaddedImageSize.Height;
                width = Math.Floor(height * target.Width / target.Height);
            }
            Rectangle real = new Rectangle((int)((mPaddedImageSize.Width - width) / 2), (int)((mPaddedImageSize.Height - height) / 2), (int)width, (int)height);
            return convertToScaledCoords(real);
        }

        /// <summary>
        /// Stores a copy, so the rectangle passed in can go on moving.
        /// </summary>
        public void setSelectionRectangle(Rectangle2 rect, string type)
        {
            Rectangle2 copy = new Rectangle2(rect.X, rect.Y, rect.Width, rect.Height);
            if (type == "mdpi") SelectionRectangleMdpi = copy;
            else SelectionRectangleHdpi = copy;
        }

        public Rectangle2 getSelectionRectangle(string type)
        {
            return type == "mdpi" ? SelectionRectangleMdpi : SelectionRectangleHdpi;
        }

        /// <summary>
        /// Preview coordinates to padded-image pixels.
        /// </summary>
        public Rectangle2 convertToRealCoords(Rectangle2 rect)
        {
            double sx = (double)mPaddedImageSize.Width / mPreviewSize.Width;
            double sy = (double)mPaddedImageSize.Height / mPreviewSize.Height;
            return new Rectangle2(rect.X * sx, rect.Y * sy, rect.Width * sx, rect.Height * sy);
        }

        /// <summary>
        /// Padded-image pixels to preview coordinates, the inverse of convertToRealCoords.
        /// </summary>
        public Rectangle2 convertToScaledCoords(Rectangle rect)
        {
            double sx = (double)mPreviewSize.Width / mPaddedImageSize.Width;
            double sy = (double)mPreviewSize.Height / mPaddedImageSize.Height;
            return new Rectangle2(rect.X * sx, rect.Y * sy, rect.Width * sx, rect.Height * sy);
        }

        public Rectangle toRectangle(Rectangle2 rect)
        {
            return new Rectangle((int)Math.Round(rect.X), (int)Math.Round(rect.Y), (int)Math.Round(rect.Width), (int)Math.Round(rect.Height));
        }

        /// <summary>
        /// "x,y,width,height", the form getCropArea reads back.
        /// </summary>
        public string toString(Rectangle rect)
        {
            return rect.X + "," + rect.Y + "," + rect.Width + "," + rect.Height;
        }
    }
}
