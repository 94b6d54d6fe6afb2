/*
 * Holds DogInfo and DogId strings on top of BaseDBApi.
 */
namespace ZalbeRio.Api.Data
{
    public class DBSoftCustomer : BaseDBApi
    {
        public string DogInfo { get; set; }
        public string DogId { get; set; }
    }
}
