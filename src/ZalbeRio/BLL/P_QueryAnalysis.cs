/*
 * Defines plain data holders that carry values between callers. They cover one record of brand and
 * item settings, per-date totals of counts and hours for two kinds of time analysis, and a manager
 * class with only an empty constructor. Every property reads and writes its own private field with
 * no checks, conversion or side effects, so nothing is computed, validated or shared between
 * instances. A getter returns exactly what its setter last stored, and no call order is required.
 */
using System;
using ZalbeRio.BLL;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// Holds the fields of one record rather than a collection; callers fill it through the setters
    /// and read it back through the getters.
    /// </summary>
    public class VBrandList
    {
        private int my_InfoId;
        private string my_ModuleId;
        private string my_InfoName;
        private int my_DisplayOrder;
        /// <summary>
        /// Both bool fields start as false on a new instance, and the int fields start at zero,
        /// until a caller sets them.
        /// </summary>
        private bool my_Enabled;
        private int my_Code;
        private bool my_IsEdit;
        /// <summary>
        /// Nullable, so a record can carry no brand id at all; it stays null until a caller assigns
        /// a value.
        /// </summary>
        private int? m_BrandId;
        private string m_BrandName;

        public int InfoId
        {
            get
            {
                return my_InfoId;
            }
            set
            {
                my_InfoId = value;
            }
        }
        public string ModuleId
        {
            get
            {
                return my_ModuleId;
            }
            set
            {
                my_ModuleId = value;
            }
        }
        public string InfoName
        {
            get
            {
                return my_InfoName;
            }
            set
            {
                my_InfoName = value;
            }
        }
        public int DisplayOrder
        {
            get
            {
                return my_DisplayOrder;
            }
            set
            {
                my_DisplayOrder = value;
            }
        }
        public bool Enabled
        {
            get
            {
                return my_Enabled;
            }
            set
            {
                my_Enabled = value;
            }
        }
        public int Code
        {
            get
            {
                return my_Code;
            }
            set
            {
                my_Code = value;
            }
        }
        public bool IsEdit
        {
            get
            {
                return my_IsEdit;
            }
            set
            {
                my_IsEdit = value;
            }
        }

        public int? BrandId
        {
            get
            {
                return m_BrandId;
            }
            set
            {
                m_BrandId = value;
            }
        }

        public string BrandName
        {
            get
            {
                return m_BrandName;
            }
            set
            {
                m_BrandName = value;
            }
        }

    }

    /// <summary>
    /// One row of timing totals for a single OrderDt; no field here is derived from another.
    /// </summary>
    public class VRepairTimeAnalysis
    {
        private DateTime m_OrderDt;
        private int m_TotalProductCount;
        private double m_TotalHours;
        private double m_AverageHours;

        public DateTime OrderDt
        {
            get
            {
                return m_OrderDt;
            }
            set
            {
                m_OrderDt = value;
            }
        }

        public int TotalProductCount
        {
            get
            {
                return m_TotalProductCount;
            }
            set
            {
                m_TotalProductCount = value;
            }
        }

        public double TotalHours
        {
            get
            {
                return m_TotalHours;
            }
            set
            {
                m_TotalHours = value;
            }
        }

        /// <summary>
        /// Stored, not computed: setting TotalHours or TotalProductCount does not change it. A
        /// caller that writes TotalHours 12.0 and TotalProductCount 4 must set 3.0 here itself, and
        /// since nothing divides in this class, a zero count raises no error.
        /// </summary>
        public double AverageHours
        {
            get
            {
                return m_AverageHours;
            }
            set
            {
                m_AverageHours = value;
            }
        }
    }

    /// <summary>
    /// Keeps three separate hour totals for the same OrderDt and product count; there is no
    /// combined total, and nothing here adds the three together or divides them by
    /// TotalProductCount.
    /// </summary>
    public class VStreamTimeAnalysis
    {
        private DateTime m_OrderDt;
        private int m_TotalProductCount;
        private double m_TotalFXtoSXHours;
        private double m_TotalSXtoFHHours;
        private double m_TotalFHtoQHHours;

        public DateTime OrderDt
        {
            get
            {
                return m_OrderDt;
            }
            set
            {
                m_OrderDt = value;
            }
        }

        public int TotalProductCount
        {
            get
            {
                return m_TotalProductCount;
            }
            set
            {
                m_TotalProductCount = value;
            }
        }

        public double TotalFXtoSXHours
        {
            get
            {
                return m_TotalFXtoSXHours;
            }
            set
            {
                m_TotalFXtoSXHours = value;
            }
        }

        public double TotalSXtoFHHours
        {
            get
            {
                return m_TotalSXtoFHHours;
            }
            set
            {
                m_TotalSXtoFHHours = value;
            }
        }

        public double TotalFHtoQHHours
        {
            get
            {
                return m_TotalFHtoQHHours;
            }
            set
            {
                m_TotalFHtoQHHours = value;
            }
        }
    }

    /// <summary>
    /// Has no fields or methods; constructing it does nothing beyond creating the object.
    /// </summary>
    public class QueryAnalysisManager
    {
        public QueryAnalysisManager()
        { }
    }
}
