namespace ZalbeRio.Config
{
    /// <summary>
    /// 基础配置
    /// </summary>
    public class BaseConfig
    {

    }
}
