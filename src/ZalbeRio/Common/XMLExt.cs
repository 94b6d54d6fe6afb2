/*
 * Searches an XML node's direct children for the first whose Name equals the given string exactly
 * and returns its InnerText, or null when none matches.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing.Text;

namespace ZalbeRio.Common
{
    /// <summary>
    /// XMLNode扩展方法
    /// </summary>
    public static class XMLExt
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetChildNodeTextByName(this System.Xml.XmlNode node, string name)
        {
            foreach (System.Xml.XmlNode childN in node.ChildNodes)
            {
                if (childN.Name == name)
                {
                    return childN.InnerText;
                }
            }
            return null;
        }
    }
}
