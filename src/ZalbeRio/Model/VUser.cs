namespace ZalbeRio.Data
{
    public class VUser : TUser
    {
        public string DepartmentName { get; set; }
        public string GenderName { get { return Gender == 1 ? "男" : ((Gender == 2) ? "女" : "保密"); } }
    }

}
