/*
 * Holds the values of one action-log record or query as plain properties: a list of shop ids, an
 * optional start and end time, and strings for user, form title, workstation, IP, MAC and action
 * type name. Each property reads or writes its backing field with no checks, so a null list, empty
 * string or start after end is stored as given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalbeRio.Data;

namespace ZalbeRio.BLL {
	public partial class SuppReturnOrderManager : BaseListManager {
	}
	public class WActionLog : ZalbeRio.Data.WBaseEntity {
		/// <summary>
		/// Stays null until a list is assigned; the setter stores the caller's list object itself,
		/// so later changes to that list show through ShopId.
		/// </summary>
		private System.Collections.Generic.List<int> shopId;
		/// <summary>
		/// Nullable so an unset bound differs from a real time; StartDt and EndDt are never
		/// compared here.
		/// </summary>
		private System.Nullable<System.DateTime> startDt;
		private System.Nullable<System.DateTime> endDt;
		private string userCode;
		private string userName;
		private string formTitle;
		private string workStation;
		private string ip;
		private string mac;
		private string actionTypeName;
		/// <summary>
		/// 门店Id集合
		/// </summary>
		public System.Collections.Generic.List<int> ShopId {
			get {
				return shopId;
			}
			set {
				shopId = value;
			}
		}
		/// <summary>
		/// 操作开始时间
		/// </summary>
		public System.Nullable<System.DateTime> StartDt {
			get {
				return startDt;
			}
			set {
				startDt = value;
			}
		}
		/// <summary>
		/// 操作结束时间
		/// </summary>
		public System.Nullable<System.DateTime> EndDt {
			get {
				return endDt;
			}
			set {
				endDt = value;
			}
		}
		/// <summary>
		/// 按操作人员过滤
		/// </summary>
		public string UserCode {
			get {
				return userCode;
			}
			set {
				userCode = value;
			}
		}
		/// <summary>
		/// 操作员名
		/// </summary>
		public string UserName {
			get {
				return userName;
			}
			set {
				userName = value;
			}
		}
		/// <summary>
		/// 操作系统窗体
		/// </summary>
		public string FormTitle {
			get {
				return formTitle;
			}
			set {
				formTitle = value;
			}
		}
		/// <summary>
		/// 操作工作站
		/// </summary>
		public string WorkStation {
			get {
				return workStation;
			}
			set {
				workStation = value;
			}
		}
		/// <summary>
		/// 工作站IP
		/// </summary>
		public string IP {
			get {
				return ip;
			}
			set {
				ip = value;
			}
		}
		/// <summary>
		/// 工作站Mac
		/// </summary>
		public string Mac {
			get {
				return mac;
			}
			set {
				mac = value;
			}
		}
		/// <summary>
		/// 操作类型名称
		/// </summary>
		public string ActionTypeName {
			get {
				return actionTypeName;
			}
			set {
				actionTypeName = value;
			}
		}
	}
}
