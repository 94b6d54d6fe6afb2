using System.Windows.Forms;
using Xunit;
using ZalbeRio.Common;

namespace Tests
{
    /// <summary>
    /// The input rules of ValidHelper that the editors' KeyPress limits and the number checks rest on.
    /// </summary>
    public class ValidHelperTests
    {
        [Fact]
        public void IsValidString_follows_the_rule_of_each_item()
        {
            // enum values in [InlineData] of the program's assembly (named 维修管理系统) are not decoded by Mono: plain asserts
            Assert.True(ValidHelper.IsValidString("12.5", ValidIntItem.ZZValidNumeric1));
            Assert.True(ValidHelper.IsValidString("-3", ValidIntItem.ZZValidNumeric1));
            Assert.False(ValidHelper.IsValidString("1.", ValidIntItem.ZZValidNumeric1));
            Assert.True(ValidHelper.IsValidString("99999", ValidIntItem.ZZValidInt1));
            Assert.False(ValidHelper.IsValidString("123456", ValidIntItem.ZZValidInt1));
            Assert.True(ValidHelper.IsValidString("+7", ValidIntItem.ZZValidInt3));
            Assert.False(ValidHelper.IsValidString("0", ValidIntItem.ZZValidInt5));
            Assert.True(ValidHelper.IsValidString("10", ValidIntItem.ZZValidInt5));
        }

        [Fact]
        public void Number_checks_refuse_text_and_empty_values()
        {
            Assert.True(ValidHelper.IsNum("3.14"));
            Assert.False(ValidHelper.IsNum("abc"));
            Assert.True(ValidHelper.IsNull(""));
            Assert.True(ValidHelper.IsNull((object)null));
            Assert.False(ValidHelper.IsInt32("12345678901"));
            Assert.True(ValidHelper.IsDecimal("12.50"));
            Assert.True(ValidHelper.IsGuid("8F2E1B6C-4D3A-4B5C-9E8F-1A2B3C4D5E6F"));
            Assert.False(ValidHelper.IsGuid("not a guid"));
        }

        [Theory]
        [InlineData('5', false)]
        [InlineData('\b', false)]
        [InlineData('a', true)]
        [InlineData('.', true)]
        public void LimitInt_lets_only_digits_and_backspace_through(char key, bool handled)
        {
            var e = new KeyPressEventArgs(key);
            ValidHelper.LimitInt(e);
            Assert.Equal(handled, e.Handled);
        }

        [Fact]
        public void LimitNum_also_lets_the_decimal_point_through()
        {
            var dot = new KeyPressEventArgs('.');
            var letter = new KeyPressEventArgs('x');
            ValidHelper.LimitNum(dot);
            ValidHelper.LimitNum(letter);
            Assert.False(dot.Handled);
            Assert.True(letter.Handled);
        }
    }
}
