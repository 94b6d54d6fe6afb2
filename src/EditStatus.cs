/*
 * Lists the states an edit or view screen can be in, each tagged with a Description attribute
 * holding its display label.
 */
using System.ComponentModel;
namespace RaldeRel {
    public enum EditStatus {
        [Description("查看")]
        View, 
        [Description("新增")]
        New, 
        [Description("修改")]
        Modify,
        [Description("编辑")]
        Edit,
        [Description("添加")]
        Add,
        [Description("新增录入")]
        AddNew,
        [Description("申请新增")]
        ApplyAdd,
        [Description("新增时可编辑")]
        EdittingOnAdd,
        [Description("浏览")]
        Browse,
        [Description("只读")]
        ReadOnly,
        /// <summary>
        /// Values run implicitly from View at 0, so None is 10.
        /// </summary>
        [Description("无")]
        None
    }    
}
