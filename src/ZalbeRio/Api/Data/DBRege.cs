/*
 * Holds one registration record as a mutable bag of values: each property reads and writes only
 * its own private field, with no checks, so whatever a caller assigns is kept and returned
 * unchanged, including null or empty strings. Apart from the DateTime creation time, every value
 * is a string, so no format is enforced for the phone, IP, MAC, disk or code fields.
 */
using System;

namespace ZalbeRio.Api.Data
{
    /// <summary>
    /// No constructor is declared, so a new instance starts with every string property null and
    /// CreatedDt at DateTime.MinValue until it is set.
    /// </summary>
    public class DBRege
    {
        private string _filename;
        /// <summary>
        /// 注册文件
        /// </summary>
        public string FileName
        {
            get { return _filename; }
            set { _filename = value; }
        }
        private string _company;
        /// <summary>
        /// 单位名称
        /// </summary>
        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }
        private string _contactuser;
        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactUser
        {
            get { return _contactuser; }
            set { _contactuser = value; }
        }
        private string _tel;
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Tel
        {
            get { return _tel; }
            set { _tel = value; }
        }
        private string _address;
        /// <summary>
        /// 联系地址
        /// </summary>
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        private string _qq;
        /// <summary>
        /// QQ
        /// </summary>
        public string QQ
        {
            get { return _qq; }
            set { _qq = value; }
        }
        /// <summary>
        /// DateTime is a struct, so this field is never null; a record whose time was never set
        /// reports DateTime.MinValue, which callers must tell apart from a real time.
        /// </summary>
        private DateTime _createddt;
        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime CreatedDt
        {
            get { return _createddt; }
            set { _createddt = value; }
        }
        private string _ipplace;
        /// <summary>
        /// IP地点
        /// </summary>
        public string IPPlace
        {
            get { return _ipplace; }
            set { _ipplace = value; }
        }
        /// <summary>
        /// Stored as plain text rather than parsed into an address type, so an invalid or empty
        /// value is accepted as is.
        /// </summary>
        private string _ipaddress;
        /// <summary>
        /// IP地址
        /// </summary>
        public string IPAddress
        {
            get { return _ipaddress; }
            set { _ipaddress = value; }
        }
        private string _cpu;
        /// <summary>
        /// 处理器CPU
        /// </summary>
        public string CPU
        {
            get { return _cpu; }
            set { _cpu = value; }
        }
        /// <summary>
        /// The text is kept exactly as assigned, with no separator or case normalisation, so
        /// comparing two records depends on both having used the same format.
        /// </summary>
        private string _mac;
        /// <summary>
        /// 机器Mac
        /// </summary>
        public string Mac
        {
            get { return _mac; }
            set { _mac = value; }
        }
        private string _machinename;
        /// <summary>
        /// 机器名称
        /// </summary>
        public string MachineName
        {
            get { return _machinename; }
            set { _machinename = value; }
        }
        private string _diskdriveid;
        /// <summary>
        /// 硬盘磁盘ID
        /// </summary>
        public string DiskDriveID
        {
            get { return _diskdriveid; }
            set { _diskdriveid = value; }
        }
        private string _regeno;
        /// <summary>
        /// 注册编码
        /// </summary>
        public string RegeNo
        {
            get { return _regeno; }
            set { _regeno = value; }
        }

    }
}
