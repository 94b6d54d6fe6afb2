/*
 * Declares an empty helper with only a parameterless constructor; it holds no state and offers no
 * methods.
 */
using ZalbeRio.Common;
using ZalbeRio.BLL;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using ZalbeRio.DevControlEx;
using DevExpress.XtraEditors.Controls;
namespace RaldeRel
{
    /// <summary>
    /// 订单数据帮助类
    /// </summary>
    public class OrderHelper
    {
   
        public OrderHelper()
        {
       
        }
    }
}
