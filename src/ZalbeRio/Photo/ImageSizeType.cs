using System.ComponentModel;

namespace ZalbeRio.Photo
{
    public enum ImageSizeType
    {

        [Description("")]
        Default = 0,

        [Description("80x80")]
        Size80x80 = 1,


        [Description("100x50")]
        Size100x50 = 3,

        [Description("60x60")]
        Size60x60 = 2,

        [Description("100x100")]
        Size100x100 = 4,

        [Description("286x286")]
        Size286x286 = 5,

        [Description("360x360")]
        Size360x360 = 6,

        [Description("300x50")]
        Size300x50 = 7,

        [Description("92x92")]
        Size92x92 = 8,

        [Description("200x300")]
        Size200x300 = 9,

        [Description("290x290")]
        Size290x290 = 10

    }
}
