/*
 * Holds one product problem record as plain settable properties on VBaseEntity, plus a read-only
 * StreamName derived from the nullable StateId.
 */
using System;
namespace ZalbeRio.BLL
{
	public class VProductProblemsList:VBaseEntity
	{
		public int PId {get;set;}
		public string SerialNumber {get;set;}
		public string OrderGuid {get;set;}
		public int? ProblemId {get;set;}
		public string TestContent {get;set;}
		public string ReasonContent {get;set;}
		public string ResolventContent {get;set;}
		public DateTime CreatedDt {get;set;}
		public string CreatedUser {get;set;}
		public DateTime UpdatedDt {get;set;}
		public string UpdatedUser {get;set;}
		public int? StateId {get;set;}
		public decimal? FeeMoney {get;set;}
		/// <summary>
		/// A null StateId gives an empty string; otherwise the number's text, such as "2", is
		/// parsed into a RepairState and passed to GetStreamName.
		/// </summary>
		public string StreamName 
		{get{return StateId==null?string.Empty:((RepairState)Enum.Parse(typeof(RepairState),StateId.ToString())).GetStreamName();}}
		public string Remark {get;set;}
	}
}
