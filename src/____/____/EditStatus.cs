using System.ComponentModel;
namespace RaldeRel {
    public enum EditStatus {
        [Description("查看")]
        View, 
        [Description("新增")]
        New, 
        [Description("修改")]
        Modify 
    }    
}
