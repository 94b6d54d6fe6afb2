/*
 * Pairs a title string with a value string, and both are set when the object is built.
 */
namespace ZalbeRio.Data
{
    public class ListTitleValue
    {

        private string title;
        private string value;


        /// <summary>
        /// This is the only constructor, so every instance needs both arguments. It assigns through
        /// the setters, and a null argument is kept as given.
        /// </summary>
        public ListTitleValue(string title, string value)
        {
            this.Title = title;
            this.Value = value;
        }


        public string Title 
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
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
