/*
 * Links one repair order to one image, joining by OrderGuid and ImageId, with a navigation
 * property for each side.
 */
namespace ZalbeRio.Data
{
    using System;
    
    public class TCustomerRepairOrderImageMapping
    {
        public System.Guid MappingId { get; set; }
        public int ImageId { get; set; }
        public System.Guid OrderGuid { get; set; }
    
        public virtual TCustomerRepairOrder TCustomerRepairOrder { get; set; }
        public virtual TImage TImage { get; set; }
    }
}
