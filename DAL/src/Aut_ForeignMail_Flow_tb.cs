/*
 * Holds one flow row for a mail. It records which mail it belongs to by MailID and MailNumber, a
 * middle party and a receiver as person/Norrelin ID pairs, a priority, copy, side, edit and read
 * flags, and register and seeing timestamps as strings. Its references point to the
 * Aut_ForeignEdit_Mail_tb and Aut_ForeignMail_tb, a status, two persons and two Norrelin records,
 * and it owns a set of Aut_ForeignMail_Refrence_tb rows. Every property is an unchecked get/set
 * pair, so any value is accepted, including a negative priority or a StatusID with no status
 * object.
 */
namespace DAL
{
	using System;
	using System.Collections.Generic;
	
	public class Aut_ForeignMail_Flow_tb
	{
			private long _MFID;
			/// <summary>
			/// These share names with fields on Aut_ForeignEdit_Mail_tb. Setting that reference
			/// does not fill them here, so the keys and the reference are written separately.
			/// </summary>
			private long _MailID;
			private long _MailNumber;
			/// <summary>
			/// A plain int with no range check; it starts at 0 on a new row.
			/// </summary>
			private int _Priority;
			private int _MiddleID;
			private int _MiddleNorrelinID;
			private int _ReceiverID;
			private int _ReceiverNorrelinID;
			private bool _IsCopy;
			/// <summary>
			/// StatusID, IsSenderSide and IsEdited are nullable, so each can stay unset. IsCopy,
			/// IsRefrenced and IsRead always hold true or false and default to false.
			/// </summary>
			private Nullable<int> _StatusID;
			private Nullable<bool> _IsSenderSide;
			private bool _IsRefrenced;
			private Nullable<bool> _IsEdited;
			private string _Description;
			private string _DateRegister;
			private string _TimeRegister;
			private string _DateSeeing;
			/// <summary>
			/// DateSeeing and TimeSeeing start null, and nothing links them to IsRead. Setting
			/// IsRead to true leaves them empty unless they are assigned too.
			/// </summary>
			private string _TimeSeeing;
			private bool _IsRead;		
			private Aut_ForeignEdit_Mail_tb _Aut_ForeignEdit_Mail_tb;
			private Aut_Status_Mail_tb _Aut_Status_Mail_tb;
			private Person_tb _Person_tb;
			private Person_tb _Person_tb1;
			private Norrelin_tb _Norrelin_tb;
			private Norrelin_tb _Norrelin_tb1;
			private ICollection<Aut_ForeignMail_Refrence_tb> _Aut_ForeignMail_Refrence_tb;
			private Aut_ForeignMail_tb _Aut_ForeignMail_tb;
			
			/// <summary>
			/// Creates the reference set empty so rows can be added without a null check. The other
			/// seven references start null.
			/// </summary>
			public Aut_ForeignMail_Flow_tb()
			{
					this.Aut_ForeignMail_Refrence_tb = new HashSet<Aut_ForeignMail_Refrence_tb>();
			}

			public long MFID
			{
				get{return  _MFID;}
				set{_MFID = value;}
			}
			public long MailID
			{
				get{return  _MailID;}
				set{_MailID = value;}
			}
			public long MailNumber
			{
				get{return  _MailNumber;}
				set{_MailNumber = value;}
			}
			public int Priority
			{
				get{return  _Priority;}
				set{_Priority = value;}
			}
			public int MiddleID
			{
				get{return  _MiddleID;}
				set{_MiddleID = value;}
			}
			public int MiddleNorrelinID
			{
				get{return  _MiddleNorrelinID;}
				set{_MiddleNorrelinID = value;}
			}
			public int ReceiverID
			{
				get{return  _ReceiverID;}
				set{_ReceiverID = value;}
			}
			public int ReceiverNorrelinID
			{
				get{return  _ReceiverNorrelinID;}
				set{_ReceiverNorrelinID = value;}
			}
			public bool IsCopy
			{
				get{return  _IsCopy;}
				set{_IsCopy = value;}
			}
			public Nullable<int> StatusID
			{
				get{return  _StatusID;}
				set{_StatusID = value;}
			}
			public Nullable<bool> IsSenderSide
			{
				get{return  _IsSenderSide;}
				set{_IsSenderSide = value;}
			}
			public bool IsRefrenced
			{
				get{return  _IsRefrenced;}
				set{_IsRefrenced = value;}
			}
			public Nullable<bool> IsEdited
			{
				get{return  _IsEdited;}
				set{_IsEdited = value;}
			}
			public string Description
			{
				get{return  _Description;}
				set{_Description = value;}
			}
			public string DateRegister
			{
				get{return  _DateRegister;}
				set{_DateRegister = value;}
			}
			public string TimeRegister
			{
				get{return  _TimeRegister;}
				set{_TimeRegister = value;}
			}
			public string DateSeeing
			{
				get{return  _DateSeeing;}
				set{_DateSeeing = value;}
			}
			public string TimeSeeing
			{
				get{return  _TimeSeeing;}
				set{_TimeSeeing = value;}
			}
			public bool IsRead
			{
				get{return  _IsRead;}
				set{_IsRead = value;}
			}
		
			public virtual Aut_ForeignEdit_Mail_tb Aut_ForeignEdit_Mail_tb
			{
				get{return  _Aut_ForeignEdit_Mail_tb;}
				set{_Aut_ForeignEdit_Mail_tb = value;}
			}
			public virtual Aut_Status_Mail_tb Aut_Status_Mail_tb
			{
				get{return  _Aut_Status_Mail_tb;}
				set{_Aut_Status_Mail_tb = value;}
			}
			/// <summary>
			/// There are two person and two Norrelin references against two ID pairs, MiddleID and
			/// ReceiverID. The numbered names do not show which reference follows which pair.
			/// </summary>
			public virtual Person_tb Person_tb
			{
				get{return  _Person_tb;}
				set{_Person_tb = value;}
			}
			public virtual Person_tb Person_tb1
			{
				get{return  _Person_tb1;}
				set{_Person_tb1 = value;}
			}
			public virtual Norrelin_tb Norrelin_tb
			{
				get{return  _Norrelin_tb;}
				set{_Norrelin_tb = value;}
			}
			public virtual Norrelin_tb Norrelin_tb1
			{
				get{return  _Norrelin_tb1;}
				set{_Norrelin_tb1 = value;}
			}
			public virtual ICollection<Aut_ForeignMail_Refrence_tb> Aut_ForeignMail_Refrence_tb
			{
				get{return  _Aut_ForeignMail_Refrence_tb;}
				set{_Aut_ForeignMail_Refrence_tb = value;}
			}
			public virtual Aut_ForeignMail_tb Aut_ForeignMail_tb
			{
				get{return  _Aut_ForeignMail_tb;}
				set{_Aut_ForeignMail_tb = value;}
			}
	}
}
