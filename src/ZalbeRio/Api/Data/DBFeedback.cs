/*
 * Feedback record with IP, MAC, content and user name, extending BaseDBApi.
 */
namespace ZalbeRio.Api.Data
{
    public class DBFeedback :BaseDBApi
    {
        public string Ip { get; set; }
        public string Mac { get; set; }
        public string Content { get; set; }
        public string UserName { get; set; }
    }
}
