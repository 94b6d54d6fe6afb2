using System;
using Xunit;
using ZalbeRio.Common;

namespace Tests
{
    /// <summary>
    /// Utils conversions on bad input: the editors' Tag and text values the forms and managers convert.
    /// </summary>
    public class UtilsTests
    {
        [Fact]
        public void Numbers_fall_back_to_the_default_on_bad_input()
        {
            Assert.Equal(-1, Utils.ToInt("abc", -1));
            Assert.Equal(0, Utils.ToInt(null));
            Assert.Equal(0, Utils.ToInt(DBNull.Value, 0));
            Assert.Equal(12, Utils.ToInt(" 12 ", -1));
            Assert.Equal(20, Utils.ToInt("12.5", 20));
            Assert.Equal(7, Utils.StrToInt(7, 0));
            Assert.Null(Utils.ToNullInt("", null));
            Assert.Equal(0m, Utils.ToDecimal("1,2x", 0));
            Assert.Equal(3.5m, Utils.ToDecimal("3.5", 0));
            Assert.Equal((byte)0, Utils.ToByte("300", 0));
        }

        [Fact]
        public void Booleans_and_strings_fall_back_to_the_default_on_bad_input()
        {
            Assert.True(Utils.ToBool("1", false));
            Assert.True(Utils.ToBool("True", false));
            Assert.False(Utils.ToBool("yes?", false));
            Assert.Null(Utils.ToNullBool("maybe", null));
            Assert.Equal("", Utils.ObjectToString(DBNull.Value, ""));
            Assert.Equal("-", Utils.ObjectToString(null, "-"));
        }

        [Fact]
        public void Id_lists_in_a_tag_skip_bad_items_and_fall_back_when_empty()
        {
            Assert.Equal(new[] { 1, 3 }, Utils.ConvertObjectToList("1,a,,3", ",", new[] { -1 }).ToArray());
            Assert.Equal(new[] { -1 }, Utils.ConvertObjectToList(null, ",", new[] { -1 }).ToArray());
            Assert.Equal("1,2,3", Utils.ConvertListToString(new[] { 1, 2, 3 }));
            Assert.Equal("ab", Utils.CutString("abc", 2));
        }
    }
}
