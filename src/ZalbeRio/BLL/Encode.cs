/*
 * Plain record pairing a file path and name with an integer value.
 */
namespace ZalbeRio.BLL
{
    public class FileInfoItem
    {
        public int Value { get; set; }
        public string Path { get; set; }
        public string FileName { get; set; }

        public FileInfoItem()
        {
        }
    }
}
