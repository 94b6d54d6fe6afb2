/*
 * Holds one record of five values, a numeric code and four strings, which callers fill either all
 * at once through the five-argument constructor or one at a time through the properties after
 * using the empty constructor. Every property reads and writes its backing field directly, with no
 * checks.
 */
namespace ZalbeRio.Common
{
    using System;

    public class DBGoto
    {
        private int code;
        private string type;
        private string title;
        private string text;
        private string url;

        /// <summary>
        /// Leaves code at 0 and the four strings null until the setters are called.
        /// </summary>
        public DBGoto()
        {
        }

        /// <summary>
        /// Stores each argument as given, so null or empty strings are kept unchanged.
        /// </summary>
        public DBGoto(int code, string type, string title, string text, string url)
        {
            this.code = code;
            this.type = type;
            this.title = title;
            this.text = text;
            this.url = url;
        }

        public int Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }

        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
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

        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        public string Url
        {
            get
            {
                return this.url;
            }
            set
            {
                this.url = value;
            }
        }
    }
}
