/*
 * Manages image records and image files for a web application: it stores TImage rows through an
 * Entity Framework context, derives thumbnail file names and URLs from a stored name plus an
 * ImageSizeType or a width and height, and creates or deletes the matching files on disk. A
 * thumbnail name is built by inserting a size label before the extension. MakeThumbImage uses that
 * same naming to write files, and DeleteDiskImage uses it to find them. Most lookups go through
 * the shared context from DbContextHelper.InsDbContext, and every method that maps a virtual path
 * through HttpContext.Current.Server needs a live request.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web;
using ZalbeRio.Common;

namespace ZalbeRio.Photo
{
    public class ImageManager
    {
        /// <summary>
        /// 添加一条图片记录
        /// </summary>
        public static Data.TImage AddImage(Data.ServiceDBEntities context, String path, String imageName, Int32 width, Int32 height, Int32 size, Byte[] image)
        {
            // Fills a new entity with the dimensions, byte size, path, local-clock timestamp, the
            // caller IP from Utils.GetRealIP and the raw bytes, then saves it on the context
            // passed in. The entity is returned only when SaveChanges reports exactly one affected
            // row. Because the count covers every pending change on that context, any other count
            // yields null.
            try
            {
                var img = context.TImage.Create();
                img.ImageName = imageName;
                img.Width = width;
                img.Height = height;
                img.Size = size;
                img.Path = path;
                img.CreatedDt = DateTime.Now;
                img.IPAddress = ZalbeRio.Common.Utils.GetRealIP();
                img.Image = image;

                context.TImage.Add(img);
                var ret = context.SaveChanges();
                if (ret == 1)
                {
                    return img;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // Validation failures go back to the caller, and other exceptions are not caught
                // here at all.
                throw ex;
            }
        }

        /// <summary>
        /// 添加一条图片记录
        /// </summary>
        public static Data.TImage AddImage(String path, String imageName, Int32 width, Int32 height, Int32 size)
        {
            // Works like the overload above, but uses the shared context and leaves the Image
            // bytes unset, so only metadata is stored.
            try
            {
                var context = Data.DbContextHelper.InsDbContext;

                var img = context.TImage.Create();
                img.ImageName = imageName;
                img.Width = width;
                img.Height = height;
                img.Size = size;
                img.Path = path;
                img.CreatedDt = DateTime.Now;
                img.IPAddress = ZalbeRio.Common.Utils.GetRealIP();

                context.TImage.Add(img);
                var ret = context.SaveChanges();
                if (ret == 1)
                {
                    return img;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取Image
        /// </summary>
        public static Data.TImage GetImage(int imageId)
        {
            var context = Data.DbContextHelper.InsDbContext;
            // Returns null when no row has that id.
            return context.TImage.Where(a => a.ImageId == imageId).FirstOrDefault();
        }

        /// <summary>
        /// 获取缩略图图片名称
        /// </summary>
        public static String GetThumbImageName(String imageName, ImageSizeType sizeType = ImageSizeType.Default)
        {
            // An index of 0 means the name starts with its only dot, and -1 means there is no dot;
            // both give an empty result.
            var index = imageName.LastIndexOf('.');
            if (index <= 0)
            {
                return string.Empty;
            }

            // Default returns the name unchanged, so the default size type stands for the uploaded
            // file itself; the checks below only require a non-empty base and extension.
            if (sizeType == ImageSizeType.Default)
            {
                var fileName = imageName.Substring(0, index);
                var fileExt = imageName.Substring(index + 1);
                if (!fileExt.HasValue())
                {
                    return string.Empty;
                }
                if (!fileName.HasValue())
                {
                    return string.Empty;
                }

                return imageName;
            }
            else
            {
                //文件名
                var fileName = imageName.Substring(0, index);
                //文件扩展名
                var fileExt = imageName.Substring(index + 1);
                if (!fileExt.HasValue())
                {
                    return string.Empty;
                }
                if (!fileName.HasValue())
                {
                    return string.Empty;
                }

                // For the other size types, the base name, the type's Description and the
                // extension fill THUMB_IMAGE_FORMAT. Only the last dot splits the name, so
                // "a.b.jpg" keeps "a.b" as its base.
                return String.Format(Data.ConstValue.THUMB_IMAGE_FORMAT, fileName, sizeType.Description(), fileExt);
            }
        }

        /// <summary>
        /// 获取缩略图图片名称
        /// </summary>
        public static String GetThumbImageName(String imageName, int width, int height)
        {
            // Unlike the other overload, this one requires exactly one dot: "a.jpg" splits into
            // two parts, while "a.b.jpg" or "photo" give an empty string.
            var array = imageName.Split('.');
            if (array.Length != 2)
            {
                return string.Empty;
            }
            // Width and height are first turned into a size label by THUMB_IMAGE_FORMAT2, and that
            // label takes the slot the Description fills in the other overload.
            String size = string.Format(Data.ConstValue.THUMB_IMAGE_FORMAT2, width, height);
            return String.Format(Data.ConstValue.THUMB_IMAGE_FORMAT, array[0], size, array[1]);
        }

        /// <summary>
        /// 获取图片的Url
        /// </summary>
        public static String GetImageUrl(String url, String path, String imageName, ImageSizeType sizeType = ImageSizeType.Default)
        {
            // An unusable name gives an empty thumbnail part, but the URL is still formatted from
            // the url and path.
            String thumbImage = ImageManager.GetThumbImageName(imageName, sizeType);
            return String.Format(Data.ConstValue.URL_IMAGE_FORMAT, url, path, thumbImage);
        }

        /// <summary>
        /// 获取图片的Url
        /// </summary>
        public static String GetImageUrl(String url, String imageName, int width, int height)
        {
            String thumbImage = ImageManager.GetThumbImageName(imageName, width, height);
            return String.Format(Data.ConstValue.URL_IMAGE_FORMAT_WITHOUTPATH, url, thumbImage);
        }

        /// <summary>
        /// 获取图片的Url
        /// </summary>
        public static String GetImageUrl(String url, String imageName, ImageSizeType sizeType = ImageSizeType.Default)
        {
            // Blank names stop here; otherwise the four-argument overload is called with an empty
            // path.
            if (string.IsNullOrWhiteSpace(imageName))
            {
                return string.Empty;
            }

            return GetImageUrl(url, string.Empty, imageName, sizeType);
        }

        /// <summary>
        /// 获取图片的Url
        /// </summary>
        public static String GetImageUrl(String url, Data.TImage image, ImageSizeType sizeType = ImageSizeType.Default)
        {
            // A null image gives an empty string; otherwise the URL is built from its stored Path
            // and ImageName.
            if (image == null)
            {
                return string.Empty;
            }

            return GetImageUrl(url, image.Path, image.ImageName, sizeType);
        }

        /// <summary>
        /// 获取图片存储的路径
        /// </summary>
        public static string GetImageFilePath(string uploadPath, UploadImageType uploadImageType, string objId)
        {
            // Builds a virtual upload directory from the root, the upload type's Description and
            // the object id, then maps it to a physical path, which requires an active HTTP
            // request.
            string uploadDir = string.Format(Data.ConstValue.UPLOADIMAGEURL_FORMAT, uploadPath, uploadImageType.Description(), objId);
            return HttpContext.Current.Server.MapPath(uploadDir);
        }

        /// <summary>
        /// 从数据库和图片文件中删除图片
        /// </summary>
        public static ZalbeRio.Common.ReturnInfo DeleteImage(int imageId, bool isDeleteDiskImage = true)
        {
            var context = Data.DbContextHelper.InsDbContext;

            // A missing record is reported as code -1 with the not-exists message, and nothing is
            // deleted.
            var img = context.TImage.Where(a => a.ImageId == imageId).FirstOrDefault();
            if (img == null)
            {
                return new Common.ReturnInfo(-1, Data.ConstMsg.New_MSG_ImageNotExists);
            }

            //从数据库中删除记录
            context.TImage.Remove(img);
            // The removal is saved before the disk is touched. Files are deleted only if the save
            // affected a row and the caller asked for it, so a database delete that changes
            // nothing leaves the files in place. The removed entity still carries Path and
            // ImageName for DeleteDiskImage, and the returned code is the affected row count.
            int ret = context.SaveChanges();
            if (ret > 0)
            {
                //删除磁盘文件
                if (isDeleteDiskImage)
                {
                    DeleteDiskImage(img);
                }
            }

            return new Common.ReturnInfo(ret, string.Empty);
        }

        /// <summary>
        /// 获取图片尺寸URL参数
        /// </summary>
        public static string GetImageSizeUrlParameter(params ImageSizeType[] imageSizeTypeList)
        {
            // Each size type is cast to its integer value and the values are joined with
            // CONST_PhotoSplitSign, so the URL carries numbers rather than names.
            List<int> list = new List<int>();
            for (int index = 0; index < imageSizeTypeList.Length; index++)
            {
                var sizeType = (int)(imageSizeTypeList[index]);
                list.Add(sizeType);
            }
            return Common.Utils.ConvertListToString(list, Data.ConstValue.CONST_PhotoSplitSign);
        }

        /// <summary>
        /// Builds the upload page link with a random number from 1 to int.MaxValue - 1, since Next
        /// excludes its upper bound. A positive oid selects the multi-image format, filled with the
        /// page from GetUploadPage, the numeric upload type, oid, the size list, checkCode and the
        /// random number. Otherwise only the base url fills URL_UPLOAD_IMAGE_1, and the other
        /// arguments are ignored.
        /// </summary>
        public static string GetUploadPageUrl(string url, UploadImageType uType, int oid, string checkCode, params ImageSizeType[] imageSizeTypeList)
        {
            var r = new Random();
            var rNum = r.Next(1, int.MaxValue);
            string rStr = rNum.ToString();
            int tempType = (int)uType;
            var emType = uType.GetUploadPage();
            if (oid > 0)
            {
                string url2 = ImageManager.GetImageSizeUrlParameter(imageSizeTypeList);
                url = string.Format(Data.ConstValue.URL_UPLOAD_MULTIIMAGE_7, url, emType, tempType, oid, url2, checkCode, rStr);
            }
            else
            {
                url = string.Format(Data.ConstValue.URL_UPLOAD_IMAGE_1, url);
            }
            return url;
        }

        /// <summary>
        /// 按指定大小生成缩略图
        /// </summary>
        public static void MakeThumbImage(int imageId, ImageSizeMode mode, params ImageSizeType[] imageSizeType)
        {
            // Non-positive ids do nothing; a positive id must match an existing record, because
            // its Path and ImageName are read directly.
            if (imageId <= 0)
            {
                return;
            }

            var img = ImageManager.GetImage(imageId);

            String sourceImage = HttpContext.Current.Server.MapPath(img.Path + img.ImageName);

            foreach (var t in imageSizeType)
            {
                // The thumbnail name is derived from the virtual path plus the name and then
                // mapped, so each thumbnail is written next to its source file.
                string thumbImage = HttpContext.Current.Server.MapPath(ImageManager.GetThumbImageName(img.Path + img.ImageName, t));
                try
                {
                    string ret = string.Empty;
                    // The target size comes from the size type's Description, and the message
                    // returned in ret is discarded.
                    var size = GetSize(t);
                    Thumbnail.MakeThumbnailImage(sourceImage, thumbImage, size.Width, size.Height, mode, out ret);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// 按指定大小生成缩略图
        /// </summary>
        public static void MakeThumbImage(string path, int imageId, ImageSizeMode mode, params ImageSizeType[] imageSizeType)
        {
            // Same as the overload above, except the given path is prefixed literally with no
            // MapPath. It must therefore already be a physical directory ending in a separator.
            if (imageId <= 0)
            {
                return;
            }

            var img = ImageManager.GetImage(imageId);

            String sourceImage = path + img.ImageName;

            foreach (var t in imageSizeType)
            {
                string thumbImage = GetThumbImageName(path + img.ImageName, t);
                try
                {
                    string ret = string.Empty;
                    var size = GetSize(t);
                    Thumbnail.MakeThumbnailImage(sourceImage, thumbImage, size.Width, size.Height, mode, out ret);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// 获取尺寸
        /// </summary>
        private static Size GetSize(ImageSizeType imageSizeType)
        {
            // The description is read as width, then 'x', then height; a description such as
            // "120x90" gives 120 by 90. A blank description gives 0 by 0, and each part goes
            // through Utils.ToInt with 0 as the fallback argument.
            string sizeType = imageSizeType.Description();

            if (string.IsNullOrWhiteSpace(sizeType))
            {
                return new Size(0, 0);
            }

            string[] size = sizeType.Split('x');
            int width = Common.Utils.ToInt(size[0], 0);
            int height = Common.Utils.ToInt(size[1], 0);
            return new Size(width, height);
        }

        /// <summary>
        /// 获取图片文件的物理路径
        /// </summary>
        private static string GetImageFilePath(object path, object imageName)
        {
            // Casts the object path to a string and swaps UPDATE_PHOTO for UPDATE_PHOTO_ROOT in
            // it. The result is then combined with the file name and mapped to disk.
            string filePath = String.Format(Data.ConstValue.URL_IMAGE_FORMAT_WITHOUTPATH, ((string)path).Replace(ZalbeRio.Data.ConstValue.UPDATE_PHOTO, ZalbeRio.Data.ConstValue.UPDATE_PHOTO_ROOT), imageName);
            return HttpContext.Current.Server.MapPath(filePath);
        }

        /// <summary>
        /// 所有图片尺寸类型
        /// </summary>
        public static List<ImageSizeType> ImageSizeTypList
        {
            get
            {
                // Rebuilt on every read from Enum.GetNames, so it holds one entry per named member
                // of ImageSizeType, Default included.
                List<ImageSizeType> list = new List<ImageSizeType>();
                string[] spatchNameArray = Enum.GetNames(typeof(ImageSizeType));
                foreach (string spatchName in spatchNameArray)
                {
                    ImageSizeType imageSizeType = (ImageSizeType)(Enum.Parse(typeof(ImageSizeType), spatchName));
                    list.Add(imageSizeType);
                }
                return list;
            }
        }

        /// <summary>
        /// 删除图片的磁盘文件
        /// </summary>
        public static bool DeleteDiskImage(Data.TImage image)
        {
            try
            {
                // Every size type is visited, including Default, whose name is the original file,
                // so both the original and all thumbnails are targeted. Any exception ends the
                // loop and returns false, leaving the remaining files in place.
                foreach (ImageSizeType imageSizeType in ImageSizeTypList)
                {
                    string imageFile = GetThumbImageName(image.ImageName, imageSizeType);
                    FileHelper.DeleteFile(GetImageFilePath(image.Path, imageFile));
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取图片的尺寸
        /// </summary>
        public static Size GetImageSize(Image image)
        {
            // A null image is reported as 0 by 0 rather than throwing.
            if (image == null)
            {
                return new Size(0, 0);
            }
            return new Size(image.Width, image.Height);
        }

        /// <summary>
        /// 获取图片文件的大小
        /// </summary>
        public static int GetFileSize(String fileName)
        {
            // The stream is opened before the try, so a file that cannot be opened raises to the
            // caller instead of returning 0. Inside, Length goes through ToInt with -1 as the
            // fallback, and finally always disposes the stream.
            var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try
            {
                var size = Common.Utils.ToInt(fs.Length, -1);
                return size;
            }
            catch
            {
                return 0;
            }
            finally
            {
                fs.Dispose();
            }
        }

        /// <summary>
        /// 获取文件格式
        /// </summary>
        public static ImageFormat GetImageFormat(String fileName)
        {
            ImageFormat format = ImageFormat.Jpeg;
            // Takes the text after the last dot; with no dot, LastIndexOf gives -1, so the whole
            // name is used and falls through to Jpeg. The comparisons are case-sensitive, so "JPG"
            // also becomes Jpeg, and only a name ending in a dot returns null.
            var ext = fileName.Substring(fileName.LastIndexOf(".") + 1).ToString();
            if (ext != "")
            {
                if (ext == "jpg")
                {
                    format = ImageFormat.Jpeg;
                }
                else if (ext == "bmp")
                {
                    format = ImageFormat.Bmp;
                }
                else if (ext == "gif")
                {
                    format = ImageFormat.Gif;
                }
                else if (ext == "png")
                {
                    format = ImageFormat.Png;
                }
                else
                {
                    format = ImageFormat.Jpeg;
                }
            }
            else
            {
                return null;
            }
            return format;
        }

        /// <summary>
        /// 获取图片质量  100代表原质量
        /// </summary>
        public static EncoderParameters GetImageQuantity(long quality = 100L)
        {
            // Wraps a single Quality parameter; the default of 100 is what the summary calls the
            // original quality.
            EncoderParameter ratio = new EncoderParameter(Encoder.Quality, quality);
            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = ratio;
            return encoderParams;
        }

        /// <summary>
        /// 获取图片格式对应的编解码器
        /// </summary>
        public static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            // Scans the installed decoders for one whose FormatID equals format.Guid and returns
            // null if none matches. The format must be non-null, and GetImageFormat can return
            // null.
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
            for (int i = 0; i < codecs.Length; i++)
            {
                if (codecs[i].FormatID == format.Guid)
                {
                    return codecs[i];
                }
            }
            return null;
        }


    }
}
