/*
 * Empty class with no members.
 */
namespace ZalbeRio.Common
{
    public class ProductInfo
    {
    }
}
