/*
 * Pairs an upload page with an image folder path through an attribute, then reads that attribute
 * from an UploadImageType enum member by reflection to return its upload page.
 */
using System;


namespace ZalbeRio.Photo
{
    public class UploadImageTypeAttribute : Attribute
    {
        public string UploadPage
        {
            get;
            set;
        }
        public string ImageFolderPath
        {
            get;
            set;
        }

        public UploadImageTypeAttribute(string uploadPage, string imageFolderPath)
        {
            UploadPage = uploadPage;
            this.ImageFolderPath = imageFolderPath;
        }
    }

    /// <summary>
    /// 图片类型的上传页
    /// </summary>
    public static class UploadImageTypeExtensions
    {
        public static string GetUploadPage(this UploadImageType value)
        {
            // An undefined value turns into a numeric string, so no field matches and field is
            // null.
            var field = typeof(UploadImageType).GetField(value.ToString());
            var attr = field == null ? null : (UploadImageTypeAttribute)Attribute.GetCustomAttribute(field, typeof(UploadImageTypeAttribute));
            // A missing field or attribute yields an empty string instead of throwing.
            return attr == null ? string.Empty : attr.UploadPage;
        }
    }
}
