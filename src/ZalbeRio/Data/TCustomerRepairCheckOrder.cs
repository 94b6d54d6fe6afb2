/*
 * Holds one customer repair check order as a plain mutable object. Each public property reads and
 * writes its own private field with no validation or side effect, so any value, null strings
 * included, is stored as given. A related TCustomerRepairOrder can be attached through a virtual
 * property, and no call order is required.
 */
using System;

namespace ZalbeRio.Data
{
	public class TCustomerRepairCheckOrder
	{
		public int OrderId
		{
			get
			{
				return this.orderId;
			}
			set
			{
				this.orderId = value;
			}
		}

		/// <summary>
		/// OrderGuid is a Guid, while OrderGuid2 below is a string, and nothing here keeps the two
		/// in step.
		/// </summary>
		public Guid OrderGuid
		{
			get
			{
				return this.orderGuid;
			}
			set
			{
				this.orderGuid = value;
			}
		}

		public string OrderCode
		{
			get
			{
				return this.orderCode;
			}
			set
			{
				this.orderCode = value;
			}
		}

		public DateTime OrderDt
		{
			get
			{
				return this.orderDt;
			}
			set
			{
				this.orderDt = value;
			}
		}

		public string OrderUser
		{
			get
			{
				return this.orderUser;
			}
			set
			{
				this.orderUser = value;
			}
		}

		public DateTime CreatedDt
		{
			get
			{
				return this.createdDt;
			}
			set
			{
				this.createdDt = value;
			}
		}

		public DateTime UpdatedDt
		{
			get
			{
				return this.updatedDt;
			}
			set
			{
				this.updatedDt = value;
			}
		}

		public string CreatedUser
		{
			get
			{
				return this.createdUser;
			}
			set
			{
				this.createdUser = value;
			}
		}

		public string UpdatedUser
		{
			get
			{
				return this.updatedUser;
			}
			set
			{
				this.updatedUser = value;
			}
		}

		public string Remark
		{
			get
			{
				return this.remark;
			}
			set
			{
				this.remark = value;
			}
		}

		public string SerialNumber
		{
			get
			{
				return this.serialNumber;
			}
			set
			{
				this.serialNumber = value;
			}
		}

		/// <summary>
		/// StateId and NextStateId are independent integers: nothing here checks their range or
		/// relation to each other.
		/// </summary>
		public int StateId
		{
			get
			{
				return this.stateId;
			}
			set
			{
				this.stateId = value;
			}
		}

		public int NextStateId
		{
			get
			{
				return this.nextStateId;
			}
			set
			{
				this.nextStateId = value;
			}
		}

		/// <summary>
		/// The property is spelled OrderReapirType, but it reads and writes the orderRepairType
		/// field.
		/// </summary>
		public int OrderReapirType
		{
			get
			{
				return this.orderRepairType;
			}
			set
			{
				this.orderRepairType = value;
			}
		}

		public string OrderGuid2
		{
			get
			{
				return this.orderGuid2;
			}
			set
			{
				this.orderGuid2 = value;
			}
		}

		/// <summary>
		/// Virtual, so a subclass may override it; the setter only stores the reference and sets
		/// nothing on the TCustomerRepairOrder.
		/// </summary>
		public virtual TCustomerRepairOrder TCustomerRepairOrder
		{
			get
			{
				return this.customerRepairOrder;
			}
			set
			{
				this.customerRepairOrder = value;
			}
		}

		/// <summary>
		/// Fields start at their type defaults: zero for int, Guid.Empty, DateTime.MinValue for
		/// dates, and null for strings and the order reference.
		/// </summary>
		private int orderId = default(int);

		private Guid orderGuid = default(Guid);

		private string orderCode = default(string);

		private DateTime orderDt = default(DateTime);

		private string orderUser = default(string);

		private DateTime createdDt = default(DateTime);

		private DateTime updatedDt = default(DateTime);

		private string createdUser = default(string);

		private string updatedUser = default(string);

		private string remark = default(string);

		private string serialNumber = default(string);

		private int stateId = default(int);

		private int nextStateId = default(int);

		private int orderRepairType = default(int);

		private string orderGuid2 = default(string);

		private TCustomerRepairOrder customerRepairOrder = default(TCustomerRepairOrder);
	}
}
