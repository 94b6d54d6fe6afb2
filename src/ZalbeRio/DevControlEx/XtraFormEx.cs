using DevExpress.XtraEditors;

namespace ZalbeRio.DevControlEx
{
    /// <summary>
    /// 扩展的XtraForm：选择/编辑小窗体的基类，窗体自己声明数据改变事件
    /// </summary>
    public class XtraFormEx : XtraForm
    {
    }
}
