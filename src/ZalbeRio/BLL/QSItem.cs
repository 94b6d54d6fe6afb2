/*
 * Holds one menu entry built from a WCenterItem enum value. The constructor takes the numeric id
 * from the enum's integer value, the title from its name and the parent id from a second enum
 * value, then stores the image path, count and flags. Level is recomputed on each read from the
 * digit count of MId, so depth is encoded by the length of the id. Because the Obsolete attribute
 * sets error to true, any reference to this type fails to compile.
 */
namespace ZalbeRio.BLL
{
    using System;

    [Obsolete("过时了", true)]
    public class QSItem
    {
        private int _mId;
        private WCenterItem _wI;
        private string _title;
        private int _parentId;
        private int? _quantity;
        private string _image;
        private bool _isCurr;
        private bool _isTotal;
        private FormType _formType;

        /// <summary>
        /// quantity defaults to null and both flags to false; parentId is a WCenterItem, so the
        /// parent link is stored as that enum's integer value, not as an object reference.
        /// </summary>
        public QSItem(FormType fType, WCenterItem wItem, WCenterItem parentId, string image, int? quantity = new int?(), bool isCurr = false, bool isTotal = false)
        {
            this.WItem = wItem;
            this.MId = (int)wItem;
            // Enum ToString gives the member name for a defined value, but the number as text for
            // an undefined one.
            this.Title = wItem.ToString();
            this.ParentId = (int)parentId;
            this.Image = image;
            this.Quantity = quantity;
            this.IsCurr = isCurr;
            this.IsTotal = isTotal;
            this.FormType = fType;
        }

        /// <summary>
        /// 图片绝对路径
        /// </summary>
        public string Image
        {
            get
            {
                return this._image;
            }
            set
            {
                this._image = value;
            }
        }
        /// <summary>
        /// 是否为当前菜单
        /// </summary>
        public bool IsCurr
        {
            get
            {
                return this._isCurr;
            }
            set
            {
                this._isCurr = value;
            }
        }
        /// <summary>
        /// 是否时涉及合计的菜单
        /// </summary>
        public bool IsTotal
        {
            get
            {
                return this._isTotal;
            }
            set
            {
                this._isTotal = value;
            }
        }
        /// <summary>
        /// 记录类型
        /// </summary>
        public FormType FormType
        {
            get
            {
                return this._formType;
            }
            set
            {
                this._formType = value;
            }
        }

        public int MId
        {
            get
            {
                return this._mId;
            }
            set
            {
                this._mId = value;
            }
        }

        public WCenterItem WItem
        {
            get
            {
                return this._wI;
            }
            set
            {
                this._wI = value;
            }
        }

        public string Title
        {
            get
            {
                return this._title;
            }
            set
            {
                this._title = value;
            }
        }

        public int Level
        {
            get
            {
                // Computes digits minus one: MId 305 becomes "305", length 3, so Level is 2, and a
                // single-digit id gives 0. MId has its own public setter, so Level follows it even
                // when it no longer matches WItem.
                return MId.ToString().Length - 1;
            }
        }

        public int ParentId
        {
            get
            {
                return this._parentId;
            }
            set
            {
                this._parentId = value;
            }
        }

        public int? Quantity
        {
            get
            {
                return this._quantity;
            }
            set
            {
                this._quantity = value;
            }
        }
    }
}
