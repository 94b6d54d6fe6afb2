/*
 * Sets or clears the read-only flag on the editors placed on one XtraTabPage in a single call, and
 * makes them read-only when no flag is given.
 */
namespace ZalbeRio.DevControlEx
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTab;

    public static class TabControlHelper
    {
        /// <summary>
        /// 设置ReadOnly
        /// </summary>
        /// <param name="value"></param>
        /// <param name="readOnly"></param>
        public static void SetReadonly(this XtraTabPage value, bool readOnly = true)
        {
            // Only direct children of the page are visited, so editors nested inside panels or
            // group boxes on the page keep their current state.
            foreach (var item in value.Controls)
            {
                // Each branch casts to its editor type and sets ReadOnly on its Properties, while
                // controls that match none of the types, such as labels, are left unchanged.
                if (item is TextEdit)
                {
                    (((TextEdit)item).Properties as RepositoryItem).ReadOnly = readOnly;
                }
                else if (item is DateEdit)
                {
                    (((DateEdit)item).Properties as RepositoryItem).ReadOnly = readOnly;
                }
                else if (item is SpinEdit)
                {
                    (((SpinEdit)item).Properties as RepositoryItem).ReadOnly = readOnly;
                }
                else if (item is ComboBoxEdit)
                {
                    (((ComboBoxEdit)item).Properties as RepositoryItem).ReadOnly = readOnly;
                }
                else if (item is ButtonEdit)
                {
                    (((ButtonEdit)item).Properties as RepositoryItem).ReadOnly = readOnly;
                }
            }
        }
    }
}
