namespace ZalbeRio.Data
{
    using System;
    
    /// <summary>
    /// 部门
    /// </summary>
    public class TDepartment
    {
        public int DepartmentId { get; set; }
        public double DepartmentCode { get; set; }
        public string DepartmentName { get; set; }
    }
}
