/*
 * Holds one first-request record in memory: scalar fields for its own data, plus four virtual
 * references that tie it to a status, a person, a Norrelin record and a set of
 * Aut_CitationFirstRequest_tb rows. Every property is a plain get/set over a private field with no
 * checks. A new instance therefore has zero keys, false IsRead, null strings and null IsSendSMS
 * until a caller or loader fills them.
 */
namespace DAL
{
	using System;
	using System.Collections.Generic;
	
	public class Aut_FirstRequest_tb
	{
			private int _FirstRequestID;
			private int _PersonID;
			private int _NorrelinID;
			private string _Title;
			/// <summary>
			/// Date and time are kept as text, so no format or range is enforced. Comparing two
			/// values orders them by characters, not by time.
			/// </summary>
			private string _RequestDate;
			private string _RequestTime;
			private int _FirstRequestStatusID;
			private bool _IsRead;
			/// <summary>
			/// Cbo1–Cbo3, txt1–txt3, txtM1–txtM3, Date1, Date2, Time1 and Time2 are bare string
			/// slots. Nothing here gives them a meaning or a format.
			/// </summary>
			private string _Cbo1;
			private string _Cbo2;
			private string _Cbo3;
			private string _txt1;
			private string _txt2;
			private string _txt3;
			private string _txtM1;
			private string _txtM2;
			private string _txtM3;
			private string _Date1;
			private string _Date2;
			private string _Time1;
			private string _Time2;
			/// <summary>
			/// Nullable, so the default null stays distinct from an explicit false.
			/// </summary>
			private Nullable<bool> _IsSendSMS;		
			private ICollection<Aut_CitationFirstRequest_tb> _Aut_CitationFirstRequest_tb;
			private Aut_FirstRequestStatus_tb _Aut_FirstRequestStatus_tb;
			private Norrelin_tb _Norrelin_tb;
			private Person_tb _Person_tb;
			
			/// <summary>
			/// Starts the citation collection as an empty HashSet so callers can add to it without
			/// a null check. The setter can still replace it, including with null.
			/// </summary>
			public Aut_FirstRequest_tb()
			{
					this.Aut_CitationFirstRequest_tb = new HashSet<Aut_CitationFirstRequest_tb>();
			}

			/// <summary>
			/// A plain int, so an instance whose key was never assigned reports 0 rather than "no
			/// key".
			/// </summary>
			public int FirstRequestID
			{
				get{return  _FirstRequestID;}
				set{_FirstRequestID = value;}
			}
			public int PersonID
			{
				get{return  _PersonID;}
				set{_PersonID = value;}
			}
			public int NorrelinID
			{
				get{return  _NorrelinID;}
				set{_NorrelinID = value;}
			}
			public string Title
			{
				get{return  _Title;}
				set{_Title = value;}
			}
			public string RequestDate
			{
				get{return  _RequestDate;}
				set{_RequestDate = value;}
			}
			public string RequestTime
			{
				get{return  _RequestTime;}
				set{_RequestTime = value;}
			}
			public int FirstRequestStatusID
			{
				get{return  _FirstRequestStatusID;}
				set{_FirstRequestStatusID = value;}
			}
			public bool IsRead
			{
				get{return  _IsRead;}
				set{_IsRead = value;}
			}
			public string Cbo1
			{
				get{return  _Cbo1;}
				set{_Cbo1 = value;}
			}
			public string Cbo2
			{
				get{return  _Cbo2;}
				set{_Cbo2 = value;}
			}
			public string Cbo3
			{
				get{return  _Cbo3;}
				set{_Cbo3 = value;}
			}
			public string txt1
			{
				get{return  _txt1;}
				set{_txt1 = value;}
			}
			public string txt2
			{
				get{return  _txt2;}
				set{_txt2 = value;}
			}
			public string txt3
			{
				get{return  _txt3;}
				set{_txt3 = value;}
			}
			public string txtM1
			{
				get{return  _txtM1;}
				set{_txtM1 = value;}
			}
			public string txtM2
			{
				get{return  _txtM2;}
				set{_txtM2 = value;}
			}
			public string txtM3
			{
				get{return  _txtM3;}
				set{_txtM3 = value;}
			}
			public string Date1
			{
				get{return  _Date1;}
				set{_Date1 = value;}
			}
			public string Date2
			{
				get{return  _Date2;}
				set{_Date2 = value;}
			}
			public string Time1
			{
				get{return  _Time1;}
				set{_Time1 = value;}
			}
			public string Time2
			{
				get{return  _Time2;}
				set{_Time2 = value;}
			}
			public Nullable<bool> IsSendSMS
			{
				get{return  _IsSendSMS;}
				set{_IsSendSMS = value;}
			}
		
			/// <summary>
			/// FirstRequestStatusID, NorrelinID and PersonID carry the same keys these references
			/// point to; when both are set they must agree, or the context has to reconcile them on
			/// save.
			/// </summary>
			public virtual ICollection<Aut_CitationFirstRequest_tb> Aut_CitationFirstRequest_tb
			{
				get{return  _Aut_CitationFirstRequest_tb;}
				set{_Aut_CitationFirstRequest_tb = value;}
			}
			/// <summary>
			/// Setting this reference leaves FirstRequestStatusID unchanged, and setting the ID
			/// loads no status object; each must be written on its own.
			/// </summary>
			public virtual Aut_FirstRequestStatus_tb Aut_FirstRequestStatus_tb
			{
				get{return  _Aut_FirstRequestStatus_tb;}
				set{_Aut_FirstRequestStatus_tb = value;}
			}
			public virtual Norrelin_tb Norrelin_tb
			{
				get{return  _Norrelin_tb;}
				set{_Norrelin_tb = value;}
			}
			public virtual Person_tb Person_tb
			{
				get{return  _Person_tb;}
				set{_Person_tb = value;}
			}
	}
}
