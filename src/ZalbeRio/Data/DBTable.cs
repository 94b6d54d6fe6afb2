/*
 * Describes one row of field metadata through six properties whose Chinese names map one-to-one
 * onto the English-named private fields they read and write.
 */
namespace ZalbeRio.Data
{
    public class DBTable
    {
        private int selected;
        private int key;
        private string fieldName;
        /// <summary>
        /// A short, so the length property holds only -32768 to 32767, and an int value needs an
        /// explicit cast at the call site.
        /// </summary>
        private short length;
        private string type;
        private string fieldDescription;
        
        /// <summary>
        /// 选择 and 键 are ints with no range check, so any int is kept, and both read 0 on a new
        /// instance.
        /// </summary>
        public int 选择 {
            get
            {
                return this.selected;
            }
            set
            {
                this.selected = value;
            }
        }

        public int 键 {
            get
            {
                return this.key;
            }
            set
            {
                this.key = value;
            }
        }

        public string 字段名 {
            get
            {
                return this.fieldName;
            }
            set
            {
                this.fieldName = value;
            }
        }

        public short 长度 {
            get
            {
                return this.length;
            }
            set
            {
                this.length = value;
            }
        }

        public string 类型 {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        public string 字段说明 {
            get
            {
                return this.fieldDescription;
            }
            set
            {
                this.fieldDescription = value;
            }
        }
    }
}
