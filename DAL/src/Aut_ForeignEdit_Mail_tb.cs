/*
 * Holds one mail record that ties a creator, a sender and a receiver to group, type and status
 * lookups, to a set of Aut_ForeignMail_Flow_tb rows and to one Aut_ForeignMail_tb. Each party is
 * given by a person ID paired with a Norrelin ID. Every member is an unchecked get/set pair over a
 * private field. The constructor only creates the flow set, so every other reference starts null
 * and every key starts at zero until a caller or loader assigns it.
 */
namespace DAL
{
	using System.Collections.Generic;
	
	public class Aut_ForeignEdit_Mail_tb
	{
			/// <summary>
			/// MailID and MailNumber are long, unlike the int person and Norrelin keys. Both start
			/// at 0, and nothing here keeps them distinct from each other or unique.
			/// </summary>
			private long _MailID;
			private long _MailNumber;
			/// <summary>
			/// Each role is a pair of fields: a person ID and the Norrelin ID beside it. Changing
			/// one half leaves the other as it was.
			/// </summary>
			private int _CreatorID;
			private int _CreatorNorrelinID;
			private int _SenderID;
			private int _SenderNorrelinID;
			private int _ReceiverID;
			private int _ReceiverNorrelinID;
			private string _Title;
			/// <summary>
			/// No length or null check is made on Title or MailText; any string, empty included, is
			/// stored as given.
			/// </summary>
			private string _MailText;
			private int _GroupID;
			private int _TypeID;
			private int _StatusID;
			/// <summary>
			/// Register date and time are separate strings with no format rule, so a record can
			/// hold a date with no time or the reverse.
			/// </summary>
			private string _DateRegister;
			private string _TimeRegister;
			/// <summary>
			/// Defaults to false, so a new object is not a draft unless a caller sets it.
			/// </summary>
			private bool _IsDraft;
			/// <summary>
			/// NorrelinDestination and PersonDestination are free text kept beside the integer
			/// ReceiverID and ReceiverNorrelinID. Nothing here keeps the text and integer forms in
			/// step.
			/// </summary>
			private string _NorrelinDestination;
			private string _PersonDestination;
			private string _Description;		
			private Aut_Group_Mail_tb _Aut_Group_Mail_tb;
			private Aut_Status_Mail_tb _Aut_Status_Mail_tb;
			private Aut_Type_Mail_tb _Aut_Type_Mail_tb;
			private Person_tb _Person_tb;
			private Person_tb _Person_tb1;
			private Person_tb _Person_tb2;
			private Norrelin_tb _Norrelin_tb;
			private Norrelin_tb _Norrelin_tb1;
			private Norrelin_tb _Norrelin_tb2;
			private ICollection<Aut_ForeignMail_Flow_tb> _Aut_ForeignMail_Flow_tb;
			private Aut_ForeignMail_tb _Aut_ForeignMail_tb;
			
			/// <summary>
			/// Only the flow collection is created, as an empty HashSet, so flow rows can be added
			/// right away. Aut_ForeignMail_tb and every other reference stay null.
			/// </summary>
			public Aut_ForeignEdit_Mail_tb()
			{
					this.Aut_ForeignMail_Flow_tb = new HashSet<Aut_ForeignMail_Flow_tb>();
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
			public int CreatorID
			{
				get{return  _CreatorID;}
				set{_CreatorID = value;}
			}
			public int CreatorNorrelinID
			{
				get{return  _CreatorNorrelinID;}
				set{_CreatorNorrelinID = value;}
			}
			public int SenderID
			{
				get{return  _SenderID;}
				set{_SenderID = value;}
			}
			public int SenderNorrelinID
			{
				get{return  _SenderNorrelinID;}
				set{_SenderNorrelinID = value;}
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
			public string Title
			{
				get{return  _Title;}
				set{_Title = value;}
			}
			public string MailText
			{
				get{return  _MailText;}
				set{_MailText = value;}
			}
			public int GroupID
			{
				get{return  _GroupID;}
				set{_GroupID = value;}
			}
			public int TypeID
			{
				get{return  _TypeID;}
				set{_TypeID = value;}
			}
			public int StatusID
			{
				get{return  _StatusID;}
				set{_StatusID = value;}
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
			public bool IsDraft
			{
				get{return  _IsDraft;}
				set{_IsDraft = value;}
			}
			public string NorrelinDestination
			{
				get{return  _NorrelinDestination;}
				set{_NorrelinDestination = value;}
			}
			public string PersonDestination
			{
				get{return  _PersonDestination;}
				set{_PersonDestination = value;}
			}
			public string Description
			{
				get{return  _Description;}
				set{_Description = value;}
			}
		
			/// <summary>
			/// Declared virtual so a derived type, such as a runtime proxy, can replace the getter.
			/// The backing field alone then may not show what the property returns.
			/// </summary>
			public virtual Aut_Group_Mail_tb Aut_Group_Mail_tb
			{
				get{return  _Aut_Group_Mail_tb;}
				set{_Aut_Group_Mail_tb = value;}
			}
			public virtual Aut_Status_Mail_tb Aut_Status_Mail_tb
			{
				get{return  _Aut_Status_Mail_tb;}
				set{_Aut_Status_Mail_tb = value;}
			}
			public virtual Aut_Type_Mail_tb Aut_Type_Mail_tb
			{
				get{return  _Aut_Type_Mail_tb;}
				set{_Aut_Type_Mail_tb = value;}
			}
			public virtual Person_tb Person_tb
			{
				get{return  _Person_tb;}
				set{_Person_tb = value;}
			}
			/// <summary>
			/// The numbered Person_tb and Norrelin_tb references do not say which of CreatorID,
			/// SenderID or ReceiverID they follow; check the model mapping before using one for a
			/// given role.
			/// </summary>
			public virtual Person_tb Person_tb1
			{
				get{return  _Person_tb1;}
				set{_Person_tb1 = value;}
			}
			public virtual Person_tb Person_tb2
			{
				get{return  _Person_tb2;}
				set{_Person_tb2 = value;}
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
			public virtual Norrelin_tb Norrelin_tb2
			{
				get{return  _Norrelin_tb2;}
				set{_Norrelin_tb2 = value;}
			}
			/// <summary>
			/// Collection side of the link to Aut_ForeignMail_Flow_tb. Each flow row carries its
			/// own MailID and MailNumber and a reference back to this type.
			/// </summary>
			public virtual ICollection<Aut_ForeignMail_Flow_tb> Aut_ForeignMail_Flow_tb
			{
				get{return  _Aut_ForeignMail_Flow_tb;}
				set{_Aut_ForeignMail_Flow_tb = value;}
			}
			/// <summary>
			/// A single reference, unlike the flow set, so at most one Aut_ForeignMail_tb object is
			/// held at a time.
			/// </summary>
			public virtual Aut_ForeignMail_tb Aut_ForeignMail_tb
			{
				get{return  _Aut_ForeignMail_tb;}
				set{_Aut_ForeignMail_tb = value;}
			}
	}
}
