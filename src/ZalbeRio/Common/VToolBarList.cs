/*
 * Holds the settings for one menu-bar or toolbar entry as a flat set of get/set properties. Each
 * property reads and writes its own private backing field, with no validation or derived values.
 * Text fields (titles, names, tips, image file names) stay null and numeric fields stay 0 until a
 * caller assigns them, and the properties can be set in any order. The Image property carries an
 * already loaded System.Drawing.Image next to the SmallImage and LargeImage file-name strings;
 * this class neither loads those files nor disposes the image.
 */
using System.Drawing;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 菜单条和工具条属性
    /// </summary>
    public class VToolBarList
    {
        /// <summary>
        /// 自动ID
        /// </summary>
        int _TId;
        /// <summary>
        /// 菜单名称（英文）
        /// </summary>
        string _Title;

        /// <summary>
        /// 中文名称
        /// </summary>
        string _AliasTitle;

        /// <summary>
        /// 菜单名
        /// </summary>
        string _Name;

        /// <summary>
        /// 小图图片文件名称
        /// </summary>
        string _SmallImage;

        /// <summary>
        /// 大图图片文件名称
        /// </summary>
        string _LargeImage;

        /// <summary>
        /// 操作图片
        /// </summary>
        Image _Image;
        /// <summary>
        /// 菜单提示
        /// </summary>
        string _Tip;
        /// <summary>
        /// 菜单ID
        /// </summary>
        string _ModuleID;
        /// <summary>
        /// 菜单位置
        /// </summary>
        int _ColIndex;
        /// <summary>
        /// 显示分隔
        /// </summary>
        bool _BeginGroup;
        /// <summary>
        /// 菜单ID
        /// </summary>
        int _MID;
        /// <summary>
        /// 父菜单ID
        /// </summary>
        int _ParentID;
        /// <summary>
        /// 菜单工具说明
        /// </summary>
        string _DTip;
        /// <summary>
        /// BarType and Alignment are plain ints with no range check, so any value a caller stores
        /// comes back unchanged.
        /// </summary>
        int _BarType;
        int _Alignment;
        public int TId
        {
            get { return _TId; }
            set { _TId = value; }
        }
        /// <summary>
        /// 菜单名称
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        public string AliasTitle
        {
            get { return _AliasTitle; }
            set { _AliasTitle = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string SmallImage
        {
            get { return _SmallImage; }
            set { _SmallImage = value; }
        }
        public string LargeImage
        {
            get { return _LargeImage; }
            set { _LargeImage = value; }
        }
        /// <summary>
        /// 操作图片
        /// </summary>
        public Image Image
        {
            get { return _Image; }
            set { _Image = value; }
        }
        public string Tip
        {
            get { return _Tip; }
            set { _Tip = value; }
        }
        /// <summary>
        /// ModuleId is a string while MId below is an int; the two are stored separately and
        /// nothing here keeps them consistent.
        /// </summary>
        public string ModuleId
        {
            get { return _ModuleID; }
            set { _ModuleID = value; }
        }
        /// <summary>
        /// ColIndex accepts any int, including negatives; no ordering among entries is enforced
        /// here.
        /// </summary>
        public int ColIndex
        {
            get { return _ColIndex; }
            set { _ColIndex = value; }
        }
        public bool BeginGroup
        {
            get { return _BeginGroup; }
            set { _BeginGroup = value; }
        }
        public int MId
        {
            get { return _MID; }
            set { _MID = value; }
        }
        /// <summary>
        /// ParentId defaults to 0 and is not checked against any MId value, so building a tree from
        /// these entries is up to the caller.
        /// </summary>
        public int ParentId
        {
            get { return _ParentID; }
            set { _ParentID = value; }
        }
        public string DTip
        {
            get { return _DTip; }
            set { _DTip = value; }
        }
        public int BarType
        {
            get { return _BarType; }
            set { _BarType = value; }
        }
        public int Alignment
        {
            get { return _Alignment; }
            set { _Alignment = value; }
        }

    }
}
