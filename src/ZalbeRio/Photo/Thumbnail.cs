using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZalbeRio.Photo
{
    /// <summary>
    /// 生成缩略图
    /// </summary>
    public static class Thumbnail
    {
        /// <summary>
        /// 按缩小模式把原图缩成指定大小的缩略图并保存
        /// </summary>
        public static void MakeThumbnailImage(string sourceImage, string thumbImage, int width, int height, ImageSizeMode mode, out string result)
        {
            using (Image source = Image.FromFile(sourceImage))
            {
                int towidth = width, toheight = height;
                int x = 0, y = 0, ow = source.Width, oh = source.Height;
                switch (mode)
                {
                    case ImageSizeMode.Width:
                        toheight = source.Height * width / source.Width;
                        break;
                    case ImageSizeMode.Height:
                        towidth = source.Width * height / source.Height;
                        break;
                    case ImageSizeMode.Cut:
                        if ((double)source.Width / source.Height > (double)towidth / toheight)
                        {
                            ow = source.Height * towidth / toheight;
                            x = (source.Width - ow) / 2;
                        }
                        else
                        {
                            oh = source.Width * toheight / towidth;
                            y = (source.Height - oh) / 2;
                        }
                        break;
                }
                using (Bitmap bitmap = new Bitmap(Math.Max(towidth, 1), Math.Max(toheight, 1)))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.Clear(Color.White);
                    g.DrawImage(source, new Rectangle(0, 0, towidth, toheight), new Rectangle(x, y, ow, oh), GraphicsUnit.Pixel);
                    bitmap.Save(thumbImage, source.RawFormat);
                }
            }
            result = thumbImage;
        }
    }
}
