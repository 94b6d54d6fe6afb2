/*
 * Request data carrying a list of order GUIDs, null until set.
 */
using System;
using System.Collections.Generic;

namespace ZalbeRio.Api.Data
{
    public class DBOrderStatus : BaseDBApi
    {
        public List<Guid> OrderGuids { get; set; }
    }

}
