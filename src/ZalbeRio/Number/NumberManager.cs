/*
 * Builds document numbers in a chosen format. GetNewNumber picks one helper by the format and puts
 * the prefix in front of its result. The date-based formats use the local clock plus a short
 * random or GUID-derived suffix. The two counter formats read the TModuleItemCode row keyed by
 * moduleId, build the number from its fixed part and its counter, advance the counter and save it.
 * They throw if the row is missing or the save does not report exactly one change.
 */
using ZalbeRio.Common;
using System;
using System.Linq;

namespace ZalbeRio.Number
{
    /// <summary>
    /// 常用编号类型
    /// </summary>
    public class NumberManager
    {
        /// <summary>
        /// 单号生产器
        /// </summary>
        /// <param name="format">格式</param>
        /// <param name="Prefix">单号前导，默认空值</param>
        /// <param name="moduleId">自定义</param>
        /// <returns></returns>
        public static string GetNewNumber(NumberFormat format, string Prefix = "", string moduleId = "")
        {
            // Stays empty for a format with no case, so the result is then just the prefix.
            string s = string.Empty;
            switch (format)
            {
                case NumberFormat.Date:
                    s = GetDateNumber();
                    break;
                case NumberFormat.DateTimeAndNumber:
                    s = GetDateAndTimeNumber();
                    break;
                case NumberFormat.AutoIncrement:
                    s = GetAutoIncrementNumber();
                    break;
                case NumberFormat.GUID:
                    s = GetGUID();
                    break;
                case NumberFormat.Custom:
                    s = GetCustomer(moduleId);
                    break;
                case NumberFormat.DateAndAutoIncrement:
                    s = GetDateAndAutoCustomer(moduleId);
                    break;
                case NumberFormat.DateAndRandom:
                    s = GetDateAndRandom();
                    break;
            }
            return string.Format("{0}{1}", Prefix, s);
        }



        //日期
        static string GetDateNumber()
        {
            string prefix1 = DateTime.Now.ToString("yyyyMMdd");
            // Eight date digits plus three suffix characters, eleven in all.
            string suffix = GetRandCode(3); //以日期为前导编号
            return string.Format("{0}{1}", prefix1, suffix);
        }
        //日期+时间
        static string GetDateAndTimeNumber()
        {
            string suffix = GetRandCode(3);
            DateTime dt = DateTime.Now;
            // Fourteen digits down to the second, then three suffix characters: seventeen in all.
            string prefix = dt.ToString("yyyyMMddHHmmss"); //以日期+时间为前导编号
            return string.Format("{0}{1}", prefix, suffix);
        }
        //自增
        static string GetAutoIncrementNumber()
        {
            return string.Empty;
        }
        //GUID
        static string GetGUID()
        {
            return Guid.NewGuid().ToString();
        }
        //自定义+自增
        static string GetCustomer(object moduleId)
        {
            var vs = new
            {
                moduleId = (string)moduleId
            };
            try
            {
                ZalbeRio.Data.ServiceDBEntities db = ZalbeRio.Data.DbContextHelper.InsDbContext;
                // Looks up the counter row for moduleId; the first match is used.
                ZalbeRio.Data.TModuleItemCode model = db.TModuleItemCode.Where(x => x.ModuleId == vs.moduleId).FirstOrDefault();
                if (model == null)
                    throw new Exception("编码" + vs.moduleId + "定义生产模式的编码模式未被初始化。");
                // The counter is left-padded to Length: with FixNo "A", NewNo 42 and Length 5 this
                // gives "A00042", and 43 is stored for the next call.
                string str = model.FixNo + model.NewNo.ToString().PadLeft(model.Length, '0');
                model.NewNo += 1;
                // Exactly one changed row is required; any other count throws, so a number is
                // returned only once the advanced counter is saved.
                if (db.SaveChanges() != 1)
                    throw new Exception("编码" + vs.moduleId + "定义生产模式的编码生成失败。");
                return str;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //自定义+日期+自增
        static string GetDateAndAutoCustomer(object moduleId)
        {
            var vs = new
            {
                moduleId = (string)moduleId
            };
            ZalbeRio.Data.ServiceDBEntities db = ZalbeRio.Data.DbContextHelper.InsDbContext;
            ZalbeRio.Data.TModuleItemCode model = db.TModuleItemCode.Where(x => x.ModuleId == vs.moduleId).FirstOrDefault();
            if (model == null)
                throw new Exception("编码" + vs.moduleId + "定义生产模式的编码模式未被初始化。");
            int newNo = model.NewNo;
            DateTime dt = model.UpdatedDt;
            // The counter restarts on each new day: the first number of a day uses 1 and stores 2
            // as the next value.
            if (dt.Date != DateTime.Now.Date)
            {
                newNo = 1;
                model.NewNo = 2;
            }
            else
            {
                model.NewNo += 1;
            }
            model.UpdatedDt = DateTime.Now;
            string suffix1 = DateTime.Now.ToString("yyyyMMdd");
            // Length covers the date, so the counter gets Length minus eight digits: with Length
            // 12 and counter 5 the number is FixNo, then the date, then "0005".
            string str = string.Format("{0}{1}{2}", model.FixNo, suffix1, newNo.ToString().PadLeft(model.Length - suffix1.Length, '0'));
            if (db.SaveChanges() != 1)
                throw new Exception("编码" + vs.moduleId + "定义生产模式的编码生成失败。");
            return str;
        }
        private static readonly Random _random = new Random();
        //日期+随机
        static string GetDateAndRandom()
        {
            int n;
            // Next(1, 9999) yields 1 to 9998; the lock serializes use of the shared Random, which
            // is not thread-safe.
            lock (_random) { n = _random.Next(1, 9999); }
            string suffix = n.ToString().PadLeft(4, '0');
            return string.Format("{0}{1}", DateTime.Now.ToString("yyyyMMdd"), suffix);
        }
        //生成随机数
        static string GetRandCode(int length)
        {
            // Takes the result of GetNumber on a fresh GUID string, pads it with zeros on the
            // right to at least length characters and keeps the first length of them.
            return Guid.NewGuid().ToString().GetNumber().ToString().PadRight(length, '0').Substring(0, length);
        }
    }
}
