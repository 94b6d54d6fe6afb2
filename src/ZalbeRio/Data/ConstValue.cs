namespace ZalbeRio.Data
{
    /// <summary>
    /// 图片的文件名、地址格式
    /// </summary>
    public static class ConstValue
    {
        /// <summary>
        /// 缩略图文件名：{0}原文件名，{1}尺寸，{2}扩展名
        /// </summary>
        public const string THUMB_IMAGE_FORMAT = "{0}_{1}.{2}";

        /// <summary>
        /// 尺寸：{0}宽x{1}高
        /// </summary>
        public const string THUMB_IMAGE_FORMAT2 = "{0}x{1}";

        /// <summary>
        /// 图片地址：{0}网址，{1}路径，{2}文件名
        /// </summary>
        public const string URL_IMAGE_FORMAT = "{0}{1}{2}";

        /// <summary>
        /// 图片地址：{0}网址或路径，{1}文件名
        /// </summary>
        public const string URL_IMAGE_FORMAT_WITHOUTPATH = "{0}{1}";

        /// <summary>
        /// 上传图片目录：{0}上传目录，{1}图片类型，{2}对象编号
        /// </summary>
        public const string UPLOADIMAGEURL_FORMAT = "{0}/{1}/{2}/";

        /// <summary>
        /// 图片列表的分隔符
        /// </summary>
        public const string CONST_PhotoSplitSign = ",";

        /// <summary>
        /// 多图上传页：{0}网址，{1}上传页，{2}图片类型，{3}对象编号，{4}尺寸，{5}校验码，{6}随机数
        /// </summary>
        public const string URL_UPLOAD_MULTIIMAGE_7 = "{0}{1}?type={2}&oid={3}&size={4}&code={5}&r={6}";

        /// <summary>
        /// 单图上传页：{0}网址
        /// </summary>
        public const string URL_UPLOAD_IMAGE_1 = "{0}UploadImage.aspx";

        /// <summary>
        /// 图片访问目录
        /// </summary>
        public const string UPDATE_PHOTO = "/UpdatePhoto/";

        /// <summary>
        /// 图片存储目录
        /// </summary>
        public const string UPDATE_PHOTO_ROOT = "/UpdatePhotoRoot/";

        /// <summary>
        /// 表格过滤条件：最近{0}天的单据
        /// </summary>
        public const string Day2Date = "[OrderDt] >= AddDays(LocalDateTimeToday(), -{0})";
    }
}
