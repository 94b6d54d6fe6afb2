/*
 * Holds one action record as a plain mutable object. Each public property reads and writes its own
 * private field with no checks, so any value is stored as given, including null strings or
 * negative numbers.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ZalbeRio.Data
{
    public class TAction
    {
        private int m_ActionId;
        private string m_ActionName;
        private string m_Remark;
        private int m_DisplayOrder;
        private bool m_Enabled;
        private string m_Image;
        public int ActionId
        {
            get { return m_ActionId; }
            set { m_ActionId = value; }
        }
        public string ActionName
        {
            get { return m_ActionName; }
            set { m_ActionName = value; }
        }
        public string Remark
        {
            get { return m_Remark; }
            set { m_Remark = value; }
        }
        /// <summary>
        /// The class never sorts or compares by this value. It only stores it.
        /// </summary>
        public int DisplayOrder
        {
            get { return m_DisplayOrder; }
            set { m_DisplayOrder = value; }
        }
        /// <summary>
        /// A new instance has this set to false, because the backing field has no initializer.
        /// </summary>
        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
        public string Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }
    }

}
