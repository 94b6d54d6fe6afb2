namespace ZalbeRio.Data
{
    public class TToolBarFormMapping
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int MId { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 工具条编号
        /// </summary>
        public int TId { get; set; }
        /// <summary>
        /// 模型ID
        /// </summary>
        public string ModuleId { get; set; }
        /// <summary>
        /// ColIndex, BarType and Alignment are plain ints with no range check; unset, they read as
        /// 0.
        /// </summary>
        public int ColIndex { get; set; }
        public bool BeginGroup { get; set; }
        public int BarType { get; set; }
        /// <summary>
        /// 详细提示
        /// </summary>
        public string DTip { get; set; }
        /// <summary>
        /// 父节点ID
        /// </summary>
        public int ParentId { get; set; }
        public int Alignment { get; set; }

        public virtual TToolBar TToolBar { get; set; }

        /// <summary>
        /// Unlike TToolBar, this constructor sets nothing, so TToolBar and every string stay null
        /// until assigned.
        /// </summary>
        public TToolBarFormMapping()
        {

        }
    }
}
