/*
 * Adds area and warehouse names to the inherited TShop data.
 */
namespace ZalbeRio.Data
{
    public class VShop : TShop
    {
        public string AreaName { get; set; }
        public string WarehouseName { get; set; }
    }

}
