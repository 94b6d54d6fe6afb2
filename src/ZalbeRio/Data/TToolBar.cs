using System.Collections.Generic;

namespace ZalbeRio.Data
{
    public class TToolBar
    {
        public TToolBar()
        {
            // The collection starts empty so callers can add mappings to a new toolbar without a
            // null check.
            this.TToolBarFormMapping = new HashSet<TToolBarFormMapping>();
        }
        /// <summary>
        /// 编号
        /// </summary>
        public int TId { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 工具条名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 小图片
        /// </summary>
        public string SmallImage { get; set; }
        /// <summary>
        /// 大图片
        /// </summary>
        public string LargeImage { get; set; }
        /// <summary>
        /// 提示
        /// </summary>
        public string Tip { get; set; }

        /// <summary>
        /// Virtual so a derived type can override it.
        /// </summary>
        public virtual ICollection<TToolBarFormMapping> TToolBarFormMapping { get; set; }
    }
}
