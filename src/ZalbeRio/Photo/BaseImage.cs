namespace ZalbeRio.Photo
{
    /// <summary>
    /// 图片视图基类（产品图片等视图的公共基类）
    /// </summary>
    public class BaseImage
    {
    }
}
