/*
 * Names the kinds of image that can be uploaded, each tagged with an attribute that pairs an
 * upload page name with a category label.
 */
using System;
namespace ZalbeRio.Photo {
    [Flags]
    public enum UploadImageType {
        /// <summary>
        /// Unknow is -1, outside the 1 to 8 range of the other members, so no real image kind
        /// shares its value.
        /// </summary>
        [UploadImageType("", "")]
        Unknow = -1,

        [UploadImageType("UploadProductImage.aspx", "Product")]
        Product = 1,

        [UploadImageType("UploadProductCategoryImage.aspx", "ProductCategory")]
        ProductCategory = 2,

        [UploadImageType("UploadBrandImage.aspx", "Brand")]
        Brand = 3,

        [UploadImageType("UploadProductStoreImage.aspx", "ProductStore")]
        ProductStore = 4,

        [UploadImageType("UploadAdvImage.aspx", "Adv")]
        Adv = 5,

        [UploadImageType("UploadFriendLinkImage.aspx", "FriendLink")]
        FriendLink = 6,

        [UploadImageType("UploadNewsImage.aspx", "News")]
        News = 7,

        [UploadImageType("UploadNewsCategoryImage.aspx", "NewsCategory")]
        NewsCategory = 8,
    }
}
