using System.Drawing;

namespace RaldeRel
{
    /// <summary>
    /// 按名称取得程序的图片
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// 取得名称对应的图片（ResImage 中的图片），没有名称或没有该图片时返回 null
        /// </summary>
        public static Image GetImage(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            return ResImage.ResourceManager.GetObject(name, ResImage.Culture) as Image;
        }
    }
}
