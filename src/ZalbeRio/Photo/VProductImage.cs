/*
 * Adds two boolean flags, IsMain and IsAlbums, to the inherited BaseImage members.
 */
namespace ZalbeRio.Photo
{
    public class VProductImage : BaseImage
    {
        public bool IsMain { get; set; }
        public bool IsAlbums { get; set; }
    }
}
