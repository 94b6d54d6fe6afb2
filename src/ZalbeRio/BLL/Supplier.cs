/*
 * Extends Data.TSupplier with two extra plain string properties, for a category name and an area
 * name, that callers fill in themselves.
 */
using System.Windows.Forms;

using System.Data.Entity;
using System.Data.Entity.Validation;

namespace ZalbeRio.BLL
{
    public class VSupplier:Data.TSupplier 
    {
        /// <summary>
        /// 类别名称
        /// </summary>
        public string CategoryName
        {
            // Auto-property with no checks, so it stays null until assigned; the same holds for
            // AreaName.
            get;
            set;
        }

        /// <summary>
        /// 地区
        /// </summary>
        public string AreaName
        { get; set; }


    }
}
