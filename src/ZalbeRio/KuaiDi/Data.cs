/*
 * Describes a tracking query result: ExpressStack<T> carries the shipment-level fields and a list
 * of T entries, and Data is the entry type. KDHelper fills an ExpressStack<Data> from a downloaded
 * JSON string, so each item in its data list is one Data with a time and a description.
 */
using System.Collections.Generic;
namespace ZalbeRio.KuaiDi
{
    public class Data
    {
        private string _time;
        /// <summary>
        /// 物流时间
        /// </summary>
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        private string _context;
        /// <summary>
        /// 物流地点和行为
        /// </summary>
        public string context
        {
            get { return _context; }
            set { _context = value; }
        }
        /// <summary>
        /// Both time and ftime are strings, so no date parsing happens here; a caller that sorts or
        /// compares entries by time must parse them first.
        /// </summary>
        private string _ftime;
        /// <summary>
        /// 格式化后时间
        /// </summary>
        public string ftime
        {
            get { return _ftime; }
            set { _ftime = value; }
        }

    }

    /// <summary>
    /// The type parameter only fixes the element type of data; the other fields are the same for
    /// any T.
    /// </summary>
    public class ExpressStack<T>
    {
        private string _message;
        /// <summary>
        /// 消息体
        /// </summary>
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        private string _nu;
        /// <summary>
        /// 物流单号
        /// </summary>
        public string nu
        {
            get { return _nu; }
            set { _nu = value; }
        }
        private string _ischeck;
        /// <summary>
        /// 是否签收标记
        /// </summary>
        public string ischeck
        {
            get { return _ischeck; }
            set { _ischeck = value; }
        }
        private string _com;
        /// <summary>
        /// 快递公司编码
        /// </summary>
        public string com
        {
            get { return _com; }
            set { _com = value; }
        }
        private string _status;
        /// <summary>
        /// 通行状态
        /// </summary>
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Codes such as 3 are held as strings, so callers compare them as text, not as numbers.
        /// </summary>
        private string _condition;
        /// <summary>
        /// 快递单当前状态 ，包括0在途，1揽收，2疑难，3签收，4退签，5派件，6退回，7转投 其中7为2013-07-01新增 ，也可以作为判断是否签收的依据（是否签收请以ischeck为准）
        /// </summary>
        public string condition
        {
            get { return _condition; }
            set { _condition = value; }
        }
        /// <summary>
        /// Like condition, this is text, and the two fields are set independently, so nothing here
        /// keeps them consistent.
        /// </summary>
        private string _state;
        /// <summary>
        /// 快递单当前签收状态，包括0在途中、1已揽收、2疑难、3已签收、4退签、5同城派送中、6退回、7转单等7个状态（此状态与快递100的在途状态一一对应）
        /// </summary>
        public string state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// Stays null until assigned, since no empty list is created, so callers should check it
        /// before iterating.
        /// </summary>
        private List<T> _data;
        public List<T> data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
