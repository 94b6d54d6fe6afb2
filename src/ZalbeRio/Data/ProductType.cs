using ZalbeRio.Common;

namespace ZalbeRio.Data
{
    /// <summary>
    /// 产品注册状态
    /// </summary>
    public enum ProductType
    {
        [ListItem(0,"试用版")]
        Trial =0,

        [ListItem(1, "本地版")]
        Local = 1,

        [ListItem(2, "云版")]
        Cloud = 2,

        [ListItem(3, "客户端版")]
        Client = 3,

        [ListItem(4, "网络版")]
        Web = 4,

        [ListItem(5, "SaaS版")]
        Sass = 5,

        [ListItem(6, "正式版")]
        正式版 = 6,

        [ListItem(98,"测试版")]
        Beta = 98,

        [ListItem(99,"开发版")]
        Development = 99
    }

    /// <summary>
    /// 注册类型
    /// </summary>
    public enum RegeditType
    {
        [ListItem(0,"未注册")]
        No =0,

        [ListItem(1,"软件狗")]
        Dog =1,

        [ListItem(2,"注册码")]
        RegeditNo =2
    }

    public enum VersionType
    {

        [ListItem(1,"精简版")]
        Simple =1,

        [ListItem(2, "标准版")]
        Standard = 2,

        /// <summary>
        /// 高级版
        /// </summary>
        [ListItem(3,"高级版")]
        Advanced = 3
    }
}
