using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web.Services.Description;
using Microsoft.CSharp;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 动态调用WebService：读取WSDL，生成并编译代理类，再调用指定的方法
    /// </summary>
    public static class WebServiceHelper
    {
        private const string ProxyNamespace = "ZalbeRio.Common.WebServiceProxy";

        /// <summary>
        /// 调用WebService的方法
        /// </summary>
        /// <param name="url">服务地址（如 http://host/Service.asmx）</param>
        /// <param name="methodName">方法名</param>
        /// <param name="args">参数</param>
        /// <returns>方法的返回值</returns>
        public static object InvokeWebService(string url, string methodName, params object[] args)
        {
            Type type = GetProxyType(url);
            object proxy = Activator.CreateInstance(type);
            MethodInfo method = type.GetMethod(methodName);
            if (method == null)
            {
                throw new MissingMethodException(type.Name, methodName);
            }
            try
            {
                return method.Invoke(proxy, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException ?? ex;
            }
        }

        private static Type GetProxyType(string url)
        {
            ServiceDescription description;
            using (var client = new WebClient())
            using (Stream stream = client.OpenRead(url + "?WSDL"))
            {
                description = ServiceDescription.Read(stream);
            }

            var importer = new ServiceDescriptionImporter();
            importer.AddServiceDescription(description, string.Empty, string.Empty);
            var codeNamespace = new CodeNamespace(ProxyNamespace);
            var unit = new CodeCompileUnit();
            unit.Namespaces.Add(codeNamespace);
            importer.Import(codeNamespace, unit);

            var parameters = new CompilerParameters { GenerateExecutable = false, GenerateInMemory = true };
            parameters.ReferencedAssemblies.Add("System.dll");
            parameters.ReferencedAssemblies.Add("System.Xml.dll");
            parameters.ReferencedAssemblies.Add("System.Web.Services.dll");
            parameters.ReferencedAssemblies.Add("System.Data.dll");
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromDom(parameters, unit);
            if (results.Errors.HasErrors)
            {
                var sb = new StringBuilder();
                foreach (CompilerError error in results.Errors)
                {
                    sb.AppendLine(error.ToString());
                }
                throw new Exception(sb.ToString());
            }
            return results.CompiledAssembly.GetType(ProxyNamespace + "." + GetClassName(url), true, true);
        }

        /// <summary>
        /// 服务类名：地址的最后一段去掉扩展名
        /// </summary>
        private static string GetClassName(string url)
        {
            string[] parts = url.Split('/');
            return parts[parts.Length - 1].Split('.')[0];
        }
    }
}
