using System.Linq;
using Xunit;
using ZalbeRio.Data;

namespace Tests
{
    /// <summary>
    /// The ListItem attribute lookups (EnumEx) that fill the combo boxes with an enum's values and names.
    /// </summary>
    public class ListItemTests
    {
        [Fact]
        public void Value_and_name_come_from_the_attribute_of_the_member()
        {
            // enum values in [InlineData] of the program's assembly are not decoded by Mono: plain asserts
            Assert.Equal(98, ProductType.Beta.GetValue());
            Assert.Equal("测试版", ProductType.Beta.GetName());
            Assert.Equal(3, VersionType.Advanced.GetValue());
            Assert.Equal("高级版", VersionType.Advanced.GetName());
            Assert.Equal(-1, ((ProductType)50).GetValue());
            Assert.Equal("", ((ProductType)50).GetName());
        }

        [Fact]
        public void Combo_box_list_holds_every_member_in_order_and_shows_its_name()
        {
            var items = VersionType.Simple.GetListItem();
            Assert.Equal(new[] { 1, 2, 3 }, items.Select(e => e.Value).ToArray());
            Assert.Equal(new[] { "精简版", "标准版", "高级版" }, items.Select(e => e.Name).ToArray());
            Assert.Equal("标准版", items[1].ToString());
            Assert.Equal(9, ProductType.Trial.GetListItem().Count);
        }
    }
}
