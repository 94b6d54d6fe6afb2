/*
 * Exposes a static flag that is hard-wired to true; instances carry no state.
 */
namespace ZalbeRio.BLL
{
    public class SystemConfigManager
    {
        public SystemConfigManager()
        {
        }

        /// <summary>
        /// 保存时进行单别单号检查
        /// </summary>
        public static bool IsOrderSaveCheck
        {
            get
            {
                // Constant value, read from no setting.
                return true;
            }
        }

    }

}
