/*
 * Stores a file name with its creation time, IP address, workstation, user name and remark as
 * get/set properties over private fields. No setter checks its input, so strings stay null and
 * CreatedDt stays DateTime.MinValue until assigned.
 */
using System;

namespace ZalbeRio.Data
{
    ///数据库变动备份文件
    public class TDatabaseBackUpFile
    {
        int _BId;
        string _FileName;
        DateTime _CreatedDt;
        string _IPAddress;
        string _WorkStation;
        string _UserName;
        string _Remark;

        public int BId { get => _BId; set => _BId = value; }
        public string FileName { get => _FileName; set => _FileName = value; }
        public DateTime CreatedDt { get => _CreatedDt; set => _CreatedDt = value; }
        public string IPAddress { get => _IPAddress; set => _IPAddress = value; }
        public string WorkStation { get => _WorkStation; set => _WorkStation = value; }
        public string UserName { get => _UserName; set => _UserName = value; }
        public string Remark { get => _Remark; set => _Remark = value; }
    }
}
