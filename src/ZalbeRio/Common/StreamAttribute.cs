/*
 * Attribute pairing an integer value with a stream name and a state name, plus an Enabled flag
 * that is true unless the caller passes false.
 */
namespace ZalbeRio.Common
{
    public class StreamAttribute : System.Attribute
    {
        public StreamAttribute(int value, string streamName, string stateName, bool enabled = true)
        {
            Value = value;
            StreamName = streamName;
            StateName = stateName;
            Enabled = enabled;
        }

        public int Value { get; set; }
        public string StreamName { get; set; }
        public string StateName { get; set; }
        public bool Enabled { get; set; }
    }
}
