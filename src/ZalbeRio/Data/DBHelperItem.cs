/*
 * Holds one record's values in private fields behind plain get/set properties, which store and
 * return exactly what they are given, with no validation, conversion or shared state between
 * members.
 */
using System;
using System.Collections.Generic;


namespace ZalbeRio.Data
{
    public class DBHelperItem
    {
        /// <summary>
        /// Value and ParentId are ints, so they read 0 until assigned and cannot signal an unset
        /// state.
        /// </summary>
        private int value;
        private string code;
        private string name;
        private string remark;
        private int parentId;
        /// <summary>
        /// Nullable, so an item with no date keeps null here rather than DateTime.MinValue.
        /// </summary>
        private DateTime? date;
        /// <summary>
        /// Values and Names start as null. Their setters store the caller's list reference and
        /// their getters return that same instance, so adding to the returned list changes the
        /// item.
        /// </summary>
        private List<int> values;
        private List<string> names;
        private string pingYin;

        public int Value 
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

        public string Code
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

        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }

        public int ParentId
        {
            get
            {
                return this.parentId;
            }
            set
            {
                this.parentId = value;
            }
        }

        public DateTime? Date 
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
            }
        }

        public List<int> Values
        {
            get
            {
                return this.values;
            }
            set
            {
                this.values = value;
            }
        }

        public List<string> Names
        {
            get
            {
                return this.names;
            }
            set
            {
                this.names = value;
            }
        }

        /// <summary>
        /// Stored exactly as given, like the other strings; nothing in this class derives it from
        /// Name.
        /// </summary>
        public string PingYin 
        {
            get
            {
                return this.pingYin;
            }
            set
            {
                this.pingYin = value;
            }
        }

    }
}
