/*
 * Entity describing a stored image: its path and name, pixel width and height, size, creation
 * time, client IP address and raw bytes, plus three collections of mapping records that tie the
 * image to customer repair orders, products and users.
 */
namespace ZalbeRio.Data
{
    using System;
    using System.Collections.Generic;
    
    public class TImage
    {
        /// <summary>
        /// Starts each of the three mapping collections empty rather than null, so links can be
        /// added straight away.
        /// </summary>
        public TImage()
        {
            this.TCustomerRepairOrderImageMapping = new HashSet<TCustomerRepairOrderImageMapping>();
            this.TProductImageMapping = new HashSet<TProductImageMapping>();
            this.TUserImageMapping = new HashSet<TUserImageMapping>();
        }
    
        public int ImageId { get; set; }
        public string Path { get; set; }
        public string ImageName { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Size { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public string IPAddress { get; set; }
        public byte[] Image { get; set; }
    
        public virtual ICollection<TCustomerRepairOrderImageMapping> TCustomerRepairOrderImageMapping { get; set; }
        public virtual ICollection<TProductImageMapping> TProductImageMapping { get; set; }
        public virtual ICollection<TUserImageMapping> TUserImageMapping { get; set; }
    }
}
