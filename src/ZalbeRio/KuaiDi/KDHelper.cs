/*
 * GetData builds a GET URL from a configured base address, the company code and the shipment
 * number, downloads the reply as UTF-8 text and deserializes it into ExpressStack<Data>.
 */
using System.Net;
using ZalbeRio.Common;
using System.Text;
using System;

namespace ZalbeRio.KuaiDi
{
    public class KDHelper
    {
        public static ExpressStack<Data> GetData(string kdcom, string postId)
        {
            try
            {
                WebClient webClient = new WebClient();
                webClient.Encoding = Encoding.UTF8;
                // A new random value each call makes repeated queries for the same number produce
                // different URLs.
                var rnd = new Random().Next(0, int.MaxValue);
                var url = string.Format("{0}?type={1}&postid={2}&id={3}&valicode={4}&temp={5}", RaldeRel.ProductItem.KuaiDiQueryUrl, kdcom, postId, 1, string.Empty, rnd);
                var msg = webClient.DownloadString(url);
                return JsonHelper.Deserialize<ExpressStack<Data>>(msg);
            }
            catch (WebException e1)
            {
                // A message containing 404 becomes an exception with a fixed message; other errors
                // are rethrown. An exception thrown here is not caught by the catch below.
                if (e1.Message.Contains("404"))
                {
                    throw new Exception("该单号暂无资料");
                }
                throw e1;
            }
            catch (Exception e2)
            {
                if (e2.Message.Contains("404"))
                {
                    throw new Exception("该单号查询失败");
                }
                throw e2;
            }
        }
    }
}
