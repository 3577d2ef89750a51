/*
 * Tracks a crop rectangle drawn on a scaled preview (mRelImg) of an image (mImage), with separate
 * rectangles for the "hdpi" and "mdpi" targets chosen by the type string. setSelection stores the
 * preview rectangle as sel and in the rect_hd or rect_md pair, plus a copy mapped back to mImage
 * pixels through the ratio of the two image widths. move and resize change sel and then go through
 * setSelection. getSelRect builds a default rectangle with the target's aspect ratio. The
 * constructor calls getSelRect before type can be set, so the first rectangle uses the 960 by 854
 * target.
 */
using System;
using System.Drawing;

namespace zalromex
{
    class Selection
    {
        public Image originalImage;
        public Image mRelImg, mImage;
        public Size mPadSize;

        public Rectangle sel = new Rectangle();

        public Rectangle rect_hd = new Rectangle();
        public Rectangle rect_md = new Rectangle();

        public Rectangle rect_hd_real;
        public Rectangle rect_md_real;

        public string type;
        public string constrainHD;
        public string constrainMD;

        public Selection() { 
        }

        public Selection(Image _originalImage, Image _mImage, Image _mRelImg, Size _padSize)
        {
            originalImage = _originalImage;
            mImage = _mImage;
            mRelImg = _mRelImg;
            mPadSize = _padSize;
            sel = getSelRect();
        }

        public void Save(string fullFilename)
        {
        }

        /// <summary>
        /// The output is left,top,width,height, such as "10,20,300,267". The parameter picks the
        /// rectangle, not the type field, and any value other than "mdpi" gives the hdpi rectangle.
        /// </summary>
        public string getRealRectString(string type)
        {
            Rectangle rect = rect_hd_real;
            if (type == "mdpi") rect = rect_md_real;
            return rect.Left + "," + rect.Top + "," + rect.Width + "," + rect.Height;
        }

        public string getConstraint() {
            if (type == "hdpi") return constrainHD;
            if (type == "mdpi") return constrainMD;
            return "";
        }

        /// <summary>
        /// One constraint is stored for both targets, and getConstraint picks between them by type.
        /// </summary>
        public void setConstraint(string constraint)
        {
            constrainHD = constraint;
            constrainMD = constraint;
        }

        public Rectangle getRectangle() {
            if (type == "hdpi") return rect_hd;
            if (type == "mdpi") return rect_md;
            return new Rectangle();
        }


        /// <summary>
        /// Any type other than "hdpi", including null, writes the mdpi rectangles.
        /// </summary>
        public void setSelection(Rectangle new_sel)
        {
            Rectangle old_sel = rect_hd;
            Rectangle calc_sel = getActualRect(new_sel);
            if (type == "mdpi") old_sel = rect_md;

            sel.X = new_sel.X;
            sel.Y = new_sel.Y;
            sel.Width = new_sel.Width;
            sel.Height = new_sel.Height;

            if (type == "hdpi")
            {
                rect_hd.X = new_sel.X;
                rect_hd.Y = new_sel.Y;
                rect_hd.Width = new_sel.Width;
                rect_hd.Height = new_sel.Height;

                rect_hd_real.X = calc_sel.X;
                rect_hd_real.Y = calc_sel.Y;
                rect_hd_real.Width = calc_sel.Width;
                rect_hd_real.Height = calc_sel.Height;
            }
            else
            {
                rect_md.X = new_sel.X;
                rect_md.Y = new_sel.Y;
                rect_md.Width = new_sel.Width;
                rect_md.Height = new_sel.Height;

                rect_md_real.X = calc_sel.X;
                rect_md_real.Y = calc_sel.Y;
                rect_md_real.Width = calc_sel.Width;
                rect_md_real.Height = calc_sel.Height;
            }
        }

        /// <summary>
        /// The target's width divided by its height: about 1.124 for hdpi and 1.333 for mdpi, and 0
        /// when type is neither.
        /// </summary>
        public float getRatio()
        {
            if (type == "hdpi") return 960F / 854F;
            if (type == "mdpi") return 640F / 480F;
            return 0;
        }

        /// <summary>
        /// The shifted sel is passed through setSelection, so the stored rectangle and its
        /// mImage-pixel copy follow it.
        /// </summary>
        public void move(int dx, int dy) {
            sel.X += dx;
            sel.Y += dy;
            setSelection(sel);
        }

        public Rectangle getActualRect(Rectangle rect)
        {
            float ratio = (float)mRelImg.Width / (float)mImage.Width;
            // Maps preview coordinates to mImage pixels. With mImage 1000 wide and the preview 500
            // wide, the ratio is 0.5 and a left of 10 becomes 20. Each result must fit in Int16,
            // or Convert throws.
            return new Rectangle(Convert.ToInt16(Math.Floor(rect.Left / ratio)), Convert.ToInt16(Math.Floor(rect.Top / ratio)), Convert.ToInt16(Math.Floor(rect.Width / ratio)), Convert.ToInt16(Math.Floor(rect.Height / ratio)));
        }

        public Rectangle getRelRect(Rectangle rect)
        {
            float ratio = (float)mRelImg.Width / (float)mImage.Width;
            // The inverse of getActualRect, rounding instead of flooring, with Math.Round's
            // default of rounding halves to even.
            return new Rectangle(Convert.ToInt16(Math.Round(rect.Left * ratio,0)), Convert.ToInt16(Math.Round(rect.Top * ratio)), Convert.ToInt16(Math.Round(rect.Width * ratio)), Convert.ToInt16(Math.Round(rect.Height * ratio)));
        }

        public Rectangle getSelRect()
        {
            int tWidth = 960;
            int tHeight = 854;

            if (type == "mdpi")
            {
                tWidth = 640;
                tHeight = 480;
            }

            // The target size scaled into the preview: 960 / 1920 * 480 gives 240 for a 1920-wide
            // image shown 480 wide.
            int imgRelWidth = Convert.ToInt16(Math.Ceiling((float)tWidth / (float)mImage.Width * (float)mRelImg.Width));
            int imgRelHeight = Convert.ToInt16(Math.Ceiling((float)tHeight / (float)mImage.Height * (float)mRelImg.Height));

            int wy = (mRelImg.Height - imgRelHeight) / 2;
            int wx = (mRelImg.Width - imgRelWidth) / 2;

            // smart calculation of legacy wallpapers
            if (originalImage.Height >= tHeight)
            {
                // the image can be stretched to fit
                // we need to figure out what height it would be stretched to first
                int calcPadHeight = Convert.ToInt16(Math.Floor((decimal)((decimal)mPadSize.Height * (decimal)mRelImg.Height / (decimal)mImage.Height)));
                // The scaled pad is taken off the preview height, and the width follows the target
                // aspect. A 400 by 300 preview of a 1500-high image with a 100-pixel pad gives a
                // pad of 20, a height of 280, a width of floor(1.124 * 280) = 314 and a left of
                // floor(86 / 2) = 43.
                int calcHeight = mRelImg.Height - calcPadHeight;
                int calcWidth = Convert.ToInt16(Math.Floor((float)((float)tWidth / (float)tHeight * (float)calcHeight)));
                int calcLeft = Convert.ToInt16(Math.Floor((((decimal)mRelImg.Width - (decimal)calcWidth) / (decimal)2)));

                // The fitted rectangle is used only when its width fits in the preview; otherwise
                // the centered target-size rectangle stays.
                if ((calcLeft + calcWidth) <= mRelImg.Width)
                {
                    wy = calcPadHeight;
                    imgRelWidth = calcWidth;
                    imgRelHeight = calcHeight;
                    wx = calcLeft;
                }
            }

            // Only half the vertical gap is used as the top, so a wy of 20 puts the rectangle at
            // 10.
            sel = new Rectangle(wx, Convert.ToInt16(Math.Floor((decimal)wy / 2)), imgRelWidth, imgRelHeight);
            return sel;
        }

        public void resize(int dx, int dy)
        {
            // Rectangle is a struct, so this is a copy, and an early return below leaves the
            // stored selection untouched.
            Rectangle sel = this.sel;
            Image mRelImg = this.mRelImg;

            // check if is outside RIGHT BOUND
            if (sel.X + sel.Width + dx > (mRelImg.Width - 1)) return;

            // check if is outside BOTTOM BOUND
            if (sel.Y + sel.Height + dy > (mRelImg.Height - 1)) return;

            // A width change recomputes the height from the aspect ratio: in hdpi, a width of 224
            // plus 1 gives 225 / 1.124, which rounds to 200.
            if (dx != 0)
            {
                int yResize = Convert.ToInt16((float)(sel.Width + dx) / getRatio());
                // check if is outside BOTTOM BOUND
                if (sel.Y + yResize > (mRelImg.Height - 1)) return;

                // manual resizing
                sel.Width += dx;
                sel.Height = yResize;
            }

            // When dx and dy are both nonzero, this step starts from the height and width that the
            // dx step just set.
            if (dy != 0)
            {
                int xResize = Convert.ToInt16((float)(sel.Height + dy) * getRatio());
                // check if is outside RIGHT BOUND
                if (sel.X + xResize > (mRelImg.Width - 1)) return;

                // manual resizing
                sel.Height += dy;
                sel.Width = xResize;
            }

            setSelection(sel);
        }
    }
}
