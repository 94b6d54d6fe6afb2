/*
 * Topic record with integer Tid, title, post time and Digest value, extending BaseDBApi.
 */
using System;

namespace ZalbeRio.Api.Data
{
    public class DBTopic : BaseDBApi
    {
        public int Tid { get; set; }
        public string Title { get; set; }
        public DateTime PostDateTime { get; set; }
        public int Digest { get; set; }
    }

}
