/*
 * Holds one detail line of a supplier return order as a plain data carrier, with each private
 * field read and written only through its matching property. The setters run no validation and
 * have no side effects. The one computed member, CRKName, turns the nullable CRK code into a
 * display label by comparing it with the value for the In member of CRK. Callers fill the
 * properties and then read them, and nothing here enforces an order of calls.
 */
using System;
namespace ZalbeRio.BLL
{
	/// <summary>
	/// VSupplierReturnOrderDetails:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class VSupplierReturnOrderDetails:VBaseEntity
	{
		/// <summary>
		/// The constructor sets nothing, so every field starts at its language default: 0 for int,
		/// false for bool, null for strings and nullable types, and DateTime.MinValue for the plain
		/// DateTime fields until assigned.
		/// </summary>
		public VSupplierReturnOrderDetails()
		{}
		#region Model
		/// <summary>
		/// Each field backs exactly one property below, and the setters store whatever they
		/// receive, so negatives, empty strings or nulls are kept as given.
		/// </summary>
		private int _goodtype;
		private int _stateid;
		private int _commoditytype;
		private bool _isremind;
		/// <summary>
		/// Nullable value-type fields like this one can record "not set" as null, unlike the plain
		/// int, bool and DateTime fields, which always hold some value.
		/// </summary>
		private DateTime? _plancompletedt;
		private int? _nextstateid;
		private string _nextstatename;
		private bool _isreturn;
		private int _sendtimes;
		/// <summary>
		/// Backs CRK, which CRKName reads on every call, so leaving this null makes the label an
		/// empty string rather than a direction.
		/// </summary>
		private int? _crk;
		private int _detailsid;
		private int _detailsindex;
		private int _orderid;
		/// <summary>
		/// Holds three states, true, false and null, so a caller testing only for true treats null
		/// the same as false.
		/// </summary>
		private bool? _checkstate;
		private string _detailsremark;
		private int _returntype;
		private string _warehousename;
		private string _shopname;
		private DateTime? _remindDt;
		private string _productguid;
		private string _serialnumber;
		private int _productid;
		private string _productname;
		private int _stockquantity;
		private int _quantity;
		/// <summary>
		/// Null means no price is stored, and under lifted decimal arithmetic any sum or product
		/// with it is also null.
		/// </summary>
		private decimal? _price;
		private DateTime? _buydt;
		private DateTime? _saledt;
		private DateTime? _expirationdate;
		private string _invoiceno;
		private string _barcode;
		private int _shopid;
		private int _warehouseid;
		/// <summary>
		/// Non-nullable, so an unset creation time reads as DateTime.MinValue rather than null;
		/// _receivedt and _senddt behave the same way.
		/// </summary>
		private DateTime _createddt;
		private string _createduser;
		private string _receiveuser;
		private DateTime _receivedt;
		private int? _warrantyid;
		private string _warrantyname;
		private int? _servicelevel;
		private string _receivemodename;
		private string _productconfig;
		private string _productaddend;
		private string _productproblems;
		private int? _receivemodeid;
		private DateTime _senddt;
		/// <summary>
		/// 商品类型
		/// </summary>
		public int GoodType
		{
			set{ _goodtype=value;}
			get{return _goodtype;}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public int StateId
		{
			set{ _stateid=value;}
			get{return _stateid;}
		}
		/// <summary>
		/// 商品货类
		/// </summary>
		public int CommodityType
		{
			set{ _commoditytype=value;}
			get{return _commoditytype;}
		}
		/// <summary>
		/// 是否提醒
		/// </summary>
		public bool IsRemind
		{
			set{ _isremind=value;}
			get{return _isremind;}
		}
		/// <summary>
		/// 计划完成时间
		/// </summary>
		public DateTime? PlanCompleteDt
		{
			set{ _plancompletedt=value;}
			get{return _plancompletedt;}
		}
		/// <summary>
		/// 下一步状态标识
		/// </summary>
		public int? NextStateId
		{
			// NextStateId and NextStateName are set separately, and nothing keeps the id and the
			// name in step with each other.
			set{ _nextstateid=value;}
			get{return _nextstateid;}
		}
		/// <summary>
		/// 下一步状态名称
		/// </summary>
		public string NextStateName
		{
			set{ _nextstatename=value;}
			get{return _nextstatename;}
		}
		/// <summary>
		/// 是否返厂
		/// </summary>
		public bool IsReturn
		{
			set{ _isreturn=value;}
			get{return _isreturn;}
		}
		/// <summary>
		/// 送修次数
		/// </summary>
		public int SendTimes
		{
			set{ _sendtimes=value;}
			get{return _sendtimes;}
		}
		/// <summary>
		/// 仓库存
		/// </summary>
		public int? CRK
		{
			set{ _crk=value;}
			get{return _crk;}
		}
		/// <summary>
		/// Read-only with no backing field, so the label is recomputed from CRK on each read and
		/// always matches the current CRK value.
		/// </summary>
		public string CRKName
		{
			get{
			// A null CRK gives an empty string, not null, so the result can be concatenated or
			// displayed without a null check.
			if (this.CRK==null) return "";
				// CRK is known to be non-null here, so this is a direct comparison against the
				// value returned for the In member.
				if (this.CRK==EnumExtensions.GetValue(ZalbeRio.BLL.CRK.In))
			return "入库";
			// Any non-null CRK other than the In value lands here, so an unexpected code such as
			// 99 is still labelled outbound rather than rejected.
			return "出库"; }
		}
		/// <summary>
		/// 商品明细ID
		/// </summary>
		public int DetailsId
		{
			set{ _detailsid=value;}
			get{return _detailsid;}
		}
		/// <summary>
		/// 序号
		/// </summary>
		public int DetailsIndex
		{
			set{ _detailsindex=value;}
			get{return _detailsindex;}
		}
		/// <summary>
		/// 主单据标识
		/// </summary>
		public int OrderId
		{
			set{ _orderid=value;}
			get{return _orderid;}
		}
		/// <summary>
		/// 审核状态
		/// </summary>
		public bool? CheckState
		{
			set{ _checkstate=value;}
			get{return _checkstate;}
		}
		/// <summary>
		/// 明细备注
		/// </summary>
		public string DetailsRemark
		{
			set{ _detailsremark=value;}
			get{return _detailsremark;}
		}
		/// <summary>
		/// 返回类型
		/// </summary>
		public int ReturnType
		{
			set{ _returntype=value;}
			get{return _returntype;}
		}
		/// <summary>
		/// 仓库名称（原仓库）
		/// </summary>
		public string WarehouseName
		{
			set{ _warehousename=value;}
			get{return _warehousename;}
		}
		/// <summary>
		/// 店铺名称（原店名）
		/// </summary>
		public string ShopName
		{
			set{ _shopname=value;}
			get{return _shopname;}
		}
		/// <summary>
		/// 提醒时间
		/// </summary>
		public DateTime? RemindDt
		{
			// This is the one field named in mixed case (_remindDt), but the property reads and
			// writes it directly like all the others.
			set{ _remindDt=value;}
			get{return _remindDt;}
		}
		/// <summary>
		/// 商品全称
		/// </summary>
		public string ProductGuid
		{
			set{ _productguid=value;}
			get{return _productguid;}
		}
		/// <summary>
		/// 序列号
		/// </summary>
		public string SerialNumber
		{
			set{ _serialnumber=value;}
			get{return _serialnumber;}
		}
		/// <summary>
		/// 商品ID
		/// </summary>
		public int ProductId
		{
			set{ _productid=value;}
			get{return _productid;}
		}
		/// <summary>
		/// 商品名称
		/// </summary>
		public string ProductName
		{
			set{ _productname=value;}
			get{return _productname;}
		}
		/// <summary>
		/// 库存数量
		/// </summary>
		public int StockQuantity
		{
			set{ _stockquantity=value;}
			get{return _stockquantity;}
		}
		/// <summary>
		/// 商品数量
		/// </summary>
		public int Quantity
		{
			// Quantity and StockQuantity are independent, and no setter compares them or rejects a
			// quantity larger than the stock.
			set{ _quantity=value;}
			get{return _quantity;}
		}
		/// <summary>
		/// 购货单价（原机器价格）
		/// </summary>
		public decimal? Price
		{
			set{ _price=value;}
			get{return _price;}
		}
		/// <summary>
		/// 购货日期
		/// </summary>
		public DateTime? BuyDt
		{
			set{ _buydt=value;}
			get{return _buydt;}
		}
		/// <summary>
		/// 销售日期
		/// </summary>
		public DateTime? SaleDt
		{
			set{ _saledt=value;}
			get{return _saledt;}
		}
		/// <summary>
		/// 有效期
		/// </summary>
		public DateTime? ExpirationDate
		{
			set{ _expirationdate=value;}
			get{return _expirationdate;}
		}
		/// <summary>
		/// 发票号码
		/// </summary>
		public string InvoiceNo
		{
			set{ _invoiceno=value;}
			get{return _invoiceno;}
		}
		/// <summary>
		/// 一维码
		/// </summary>
		public string BarCode
		{
			set{ _barcode=value;}
			get{return _barcode;}
		}
		/// <summary>
		/// 店铺ID
		/// </summary>
		public int ShopId
		{
			set{ _shopid=value;}
			get{return _shopid;}
		}
		/// <summary>
		/// 仓库ID
		/// </summary>
		public int WarehouseId
		{
			set{ _warehouseid=value;}
			get{return _warehouseid;}
		}
		/// <summary>
		/// 制单时间
		/// </summary>
		public DateTime CreatedDt
		{
			set{ _createddt=value;}
			get{return _createddt;}
		}
		/// <summary>
		/// 制单人
		/// </summary>
		public string CreatedUser
		{
			set{ _createduser=value;}
			get{return _createduser;}
		}
		/// <summary>
		/// 收货人
		/// </summary>
		public string ReceiveUser
		{
			set{ _receiveuser=value;}
			get{return _receiveuser;}
		}
		/// <summary>
		/// 收货时间
		/// </summary>
		public DateTime ReceiveDt
		{
			set{ _receivedt=value;}
			get{return _receivedt;}
		}
		/// <summary>
		/// 质保类型
		/// </summary>
		public int? WarrantyId
		{
			set{ _warrantyid=value;}
			get{return _warrantyid;}
		}
		/// <summary>
		/// 质保类型名称
		/// </summary>
		public string WarrantyName
		{
			set{ _warrantyname=value;}
			get{return _warrantyname;}
		}
		/// <summary>
		/// 服务级别
		/// </summary>
		public int? ServiceLevel
		{
			set{ _servicelevel=value;}
			get{return _servicelevel;}
		}
		/// <summary>
		/// 收货模式名称
		/// </summary>
		public string ReceiveModeName
		{
			set{ _receivemodename=value;}
			get{return _receivemodename;}
		}
		/// <summary>
		/// 商品型号
		/// </summary>
		public string ProductConfig
		{
			set{ _productconfig=value;}
			get{return _productconfig;}
		}
		/// <summary>
		/// 商品附件
		/// </summary>
		public string ProductAddend
		{
			set{ _productaddend=value;}
			get{return _productaddend;}
		}
		/// <summary>
		/// 商品问题描述
		/// </summary>
		public string ProductProblems
		{
			set{ _productproblems=value;}
			get{return _productproblems;}
		}
		/// <summary>
		/// 收货模式
		/// </summary>
		public int? ReceiveModeId
		{
			set{ _receivemodeid=value;}
			get{return _receivemodeid;}
		}
		/// <summary>
		/// 受理时间
		/// </summary>
		public DateTime SendDt
		{
			// This setter, like the rest, stores the value as given, with no check of its order
			// relative to CreatedDt or ReceiveDt.
			set{ _senddt=value;}
			get{return _senddt;}
		}
		#endregion Model
	}
}
