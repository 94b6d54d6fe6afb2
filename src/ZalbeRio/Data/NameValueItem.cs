/*
 * Pairs a name string with a value string through plain properties; with no constructor declared,
 * the default one leaves both null until assigned.
 */
namespace ZalbeRio.Data
{
    public class NameValueItem
    {
        private string name;
        private string value;

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }
    }
}
