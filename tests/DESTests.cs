using System;
using System.IO;
using Xunit;
using ZalbeRio.Common;

namespace Tests
{
    /// <summary>
    /// DES as the program uses it: the beta file (JSON of a BetaItem, DES-encoded with ProductItem.BetaFileKey,
    /// read back by CommonHelper.GetRegeItem) and the customer passwords (BaseManager.GetPassword/GetRealPassword
    /// with CustomerManager's key).
    /// </summary>
    public class DESTests
    {
        // ProductItem.BetaFileKey and CustomerManager.EncryptKey
        private const string BetaFileKey = "pt_792C3B44-92C9-44A1-8294-29FA295C6767";
        private const string CustomerKey = "*Customer";

        [Fact]
        public void Beta_file_round_trips_through_a_file_with_the_beta_key()
        {
            var item = new BetaItem { Version = "2.1 测试", CustomerID = 1002, CustomerKey = "K-01", Database_Server = @".\SQLEXPRESS" };
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, DES.Encode(JsonHelper.Serialize(item), BetaFileKey));
                var read = JsonHelper.Deserialize<BetaItem>(DES.Decode(File.ReadAllText(path), BetaFileKey));
                Assert.Equal("2.1 测试", read.Version);
                Assert.Equal(1002, read.CustomerID);
                Assert.Equal(@".\SQLEXPRESS", read.Database_Server);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Password_is_stored_encoded_and_only_its_key_decodes_it()
        {
            string stored = DES.Encode("000123", CustomerKey);
            Assert.NotEqual("000123", stored);
            Assert.Equal(stored, DES.Encode("000123", CustomerKey));
            Assert.Equal("000123", DES.Decode(stored, CustomerKey));
            Assert.ThrowsAny<Exception>(() => DES.Decode(stored, BetaFileKey));
            Assert.ThrowsAny<Exception>(() => DES.Decode("admin", CustomerKey));
        }
    }
}
