/*
 * Stores a web service address, method name and argument array at construction, then Run passes
 * them to WebServiceHelper.InvokeWebService, logging and swallowing any exception so a failed call
 * never reaches the caller.
 */
using System;
using ZalbeRio.Common;
using log4net;
using System.Reflection;

namespace RaldeRel
{
    public class ActionHelper
    {
        private String Url;
        private String MehtodName;
        private Object[] Values;
        protected static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ActionHelper(String url, String methodName, Object[] values)
        {
            Url = url;
            MehtodName = methodName;
            Values = values;
        }

        public void Run()
        {
            try
            {
                WebServiceHelper.InvokeWebService(Url, MehtodName, Values);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace and any result of the call
                // are dropped.
                log.Error(ex.Message);
            }
        }
    }
}
