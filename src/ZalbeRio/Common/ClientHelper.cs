/*
 * Classifies a user agent string into a ClientItem holding device type, operating system name and
 * model. GetInfo picks type and OS from ordered substring checks, then GetModel adds the model
 * from a lower-cased copy.
 */
namespace ZalbeRio.Common {
    using System;

    public class ClientHelper {
        // Methods
        public static ClientItem GetInfo(string userAgent) {
            ClientItem item = new ClientItem();

            // Without a value the item comes back with all three properties unset.
            if (!userAgent.HasValue()) {
                return item;
            }

            // Checked in array order with case-sensitive Contains, and the first match wins.
            string[] strArray = { "Symbian", "iphone", "Apple", "ipad", "Linux", "Unix" };
            if (userAgent.Contains("Android")) {
                item.Type = "Android";
                item.OsName = "Android";
            }
            else if (userAgent.Contains("Windows NT")) {
                item.Type = "pc";
                item.OsName = "Win Nt";
            }
            else {
                item.Type = "Pc";
                foreach (string str in strArray) {
                    if (userAgent.Contains(str)) {
                        item.OsName = str;
                        break;
                    }
                }
                if (!item.OsName.HasValue()) {
                    item.OsName = "其它";
                }
            }

            item.Model = GetModel(userAgent);
            return item;
        }

        private static string GetModel(object userAgent) {
            // Lower-casing makes these checks case-insensitive; order matters, e.g. an agent with
            // both "iPhone" and "Mac OS X" yields "iphone" because that check precedes "mac".
            string str = userAgent.ToString().ToLower();
            string str2 = "其它";
            if (str.Contains("htc")) {
                str2 = "htc";
            }
            else if (str.Contains("lenove")) {
                str2 = "联想";
            }
            else if (str.Contains("xiaomi")) {
                str2 = "小米";
            }
            else if (str.Contains("iphone")) {
                str2 = "iphone";
            }
            else if (str.Contains("ipad")) {
                str2 = "ipad";
            }
            else if (str.Contains("mac")) {
                str2 = "Apple";
            }
            return str2;
        }
    }
}
