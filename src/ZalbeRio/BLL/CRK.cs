namespace ZalbeRio.BLL
{
    public enum CRK
    {

        /// <summary>
        /// 入库
        /// </summary>
        [ZalbeRio.Common.ListItem(1,"入库")]
        In = 1,

        [ZalbeRio.Common.ListItem(2,"出库")]
        Out = 2
    }
}
