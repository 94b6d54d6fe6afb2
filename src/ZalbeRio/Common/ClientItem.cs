/*
 * Holds the model, OS name and type that ClientHelper.GetInfo fills in.
 */
namespace ZalbeRio.Common {
    public class ClientItem {
        // Properties
        public string Model { get; set; }

        public string OsName { get; set; }

        public string Type { get; set; }
    }
}
