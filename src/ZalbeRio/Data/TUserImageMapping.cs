/*
 * Links one user to one image by their ids, with navigation properties to reach both records.
 */
namespace ZalbeRio.Data
{
    public partial class TUserImageMapping
    {
    	public TUserImageMapping()
        {
        }
	
        public int MappingId { get; set; }
        public int ImageId { get; set; }
        public int UserId { get; set; }
        
        public virtual TImage TImage { get; set; }
        public virtual TUser TUser { get; set; }
    }
}
