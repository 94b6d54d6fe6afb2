/*
 * Request data holding a news TypeId and TopCount, extending BaseDBApi.
 */
namespace ZalbeRio.Api.Data
{
    public class DBNewsParameter :BaseDBApi
    {
        public int TypeId { get; set; }
        public int TopCount { get; set; }
    }
}
