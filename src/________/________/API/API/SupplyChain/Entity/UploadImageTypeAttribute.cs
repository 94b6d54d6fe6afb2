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
}
