/*
 * Holds the settings for one grid column as a plain mutable object. Every property reads and
 * writes its own backing field directly, except ColWidth, which falls back to DefaultColWidth
 * while no width has been set. Nothing here validates values, so ranges are whatever callers
 * assign.
 */
namespace ZalbeRio.Data
{
    public class DBGrid
    {
        private int _gridId;
        private int _colIndex;
        /// <summary>
        /// Zero means no width has been chosen yet; the ColWidth getter uses that as its cue to
        /// copy in DefaultColWidth.
        /// </summary>
        private int _colwidth;
        private string _fieldsName;
        /// <summary>
        /// Read only by the ColWidth getter, and only while _colwidth is still zero.
        /// </summary>
        private int _defaultColWidth;
        private string _title;
        private bool _colVisible;
        private bool _frozen;
        private bool _realonly;
        private int _columnCellHAlignment;
        private string _colAlignmentName;
        // Properties
        public int GridId
        {
            get
            {
                return this._gridId;
            }
            set
            {
                this._gridId = value;
            }
        }
        public int ColIndex
        {
            get
            {
                return this._colIndex;
            }
            set
            {
                this._colIndex = value;
            }
        }
        /// <summary>
        /// Reading this property can change state: if the stored width is 0, the getter copies
        /// DefaultColWidth into it and returns that value. For example, with DefaultColWidth 80 and
        /// no width set, the first read returns 80 and stores 80, so a later change of
        /// DefaultColWidth to 100 no longer affects this column. Set DefaultColWidth before the
        /// first read. If it is still 0, the read returns 0 and the check repeats on the next read.
        /// Assigning 0 brings the fallback back.
        /// </summary>
        public int ColWidth
        {
            get
            {
                if (this._colwidth == 0)
                {
                    this._colwidth = this.DefaultColWidth;
                }
                return this._colwidth;
            }
            set
            {
                this._colwidth = value;
            }
        }
        public string FieldsName
        {
            get
            {
                return this._fieldsName;
            }
            set
            {
                this._fieldsName = value;
            }
        }
        public int DefaultColWidth
        {
            get
            {
                return this._defaultColWidth;
            }
            set
            {
                this._defaultColWidth = value;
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
        public bool ColVisible
        {
            get
            {
                return this._colVisible;
            }
            set
            {
                this._colVisible = value;
            }
        }
        public bool Frozen
        {
            get
            {
                return this._frozen;
            }
            set
            {
                this._frozen = value;
            }
        }
        public bool Realonly
        {
            get
            {
                return this._realonly;
            }
            set
            {
                this._realonly = value;
            }
        }
        public int ColumnCellHAlignment
        {
            get
            {
                return this._columnCellHAlignment;
            }
            set
            {
                this._columnCellHAlignment = value;
            }
        }
        public string ColAlignmentName
        {
            get
            {
                return this._colAlignmentName;
            }
            set
            {
                this._colAlignmentName = value;
            }
        }
    }
}
