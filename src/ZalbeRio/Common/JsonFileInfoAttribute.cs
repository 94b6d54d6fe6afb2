/*
 * Attribute carrying an integer value, a path and a file name, all set by the constructor and left
 * writable as properties.
 */
namespace ZalbeRio.Common
{
    public class JsonFileInfoAttribute : System.Attribute
    {
        public JsonFileInfoAttribute(int value, string path, string fileName)
        {
            Value = value;
            Path = path;
            FileName = fileName;
        }

        public int Value { get; set; }
        public string Path { get; set; }
        public string FileName { get; set; }
    }
}
