/*
 * Stores three pieces of text and one decimal amount as a plain mutable record; each property
 * reads and writes its own field unchanged.
 */
namespace ZalbeRio.BLL
{
    public class WXContent
    {
        /// <summary>
        /// The string fields stay null until set, so callers reading the text properties must allow
        /// for null.
        /// </summary>
        private string testContent;
        private string reasonContent;
        private string resolventContent;
        /// <summary>
        /// Starts at zero; decimal keeps base-ten amounts exact, so 0.1 plus 0.2 stores 0.3.
        /// </summary>
        private decimal feeMoney;

        public WXContent()
        {
        }

        public string TestContent
        {
            get
            {
                return this.testContent;
            }
            set
            {
                this.testContent = value;
            }
        }

        public string ReasonContent
        {
            get
            {
                return this.reasonContent;
            }
            set
            {
                this.reasonContent = value;
            }
        }

        public string ResolventContent
        {
            get
            {
                return this.resolventContent;
            }
            set
            {
                this.resolventContent = value;
            }
        }

        public decimal FeeMoney
        {
            get
            {
                return this.feeMoney;
            }
            set
            {
                // Stores any value as given, zero or negative included.
                this.feeMoney = value;
            }
        }
    }
}
