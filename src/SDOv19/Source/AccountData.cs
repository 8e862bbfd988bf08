/*
 * Gives callers typed access to a late-bound ledger record, with navigation, editing and field
 * reads and writes. Every member forwards to that record, and Find and SetFieldAsString are built
 * on SetField and GetField.
 */
using System;

namespace SDOv19
{
	/// <summary>
	/// Because record is dynamic, each call below binds at run time, so a member the record lacks
	/// throws there instead of failing to compile.
	/// </summary>
	public abstract class AccountData(dynamic record)
	{
		public bool MoveFirst() => record.MoveFirst();
		public bool MoveNext() => record.MoveNext();
		public bool MovePrev() => record.MovePrev();
		public bool MoveLast() => record.MoveLast();
		public void Move(int recno) => record.Move(recno);
		public bool IsBOF() => record.IsBOF();
		public bool IsEOF() => record.IsEOF();
		public bool AddNew() => record.AddNew();
		public bool Edit() => record.Edit();
		public bool Remove() => record.Remove();
		public bool Update() => record.Update();
		public bool CancelUpdate() => record.CancelUpdate();
		public bool CanRemove() => record.CanRemove();
		public int Count() => record.Count;
		public object GetField(string strField) => record.Fields.Item(strField).Value;
		public void SetField(string strField, object value) => record.Fields.Item(strField).Value = value;

		/// <summary>
		/// The search key goes in through the ACCOUNT_REF field of the current buffer before the
		/// record's Find runs, and partial is passed straight through.
		/// </summary>
		public bool Find(string accRef, bool partial)
		{
			SetField("ACCOUNT_REF", accRef);
			return record.Find(partial);
		}

		/// <summary>
		/// Converts the text to the type of the field's current value, so 0.0 plus "250.50" stores
		/// the double 250.5; a null field keeps the string, and text that can't convert throws.
		/// </summary>
		public void SetFieldAsString(string strField, string value)
		{
			var current = GetField(strField);
			SetField(strField, current == null ? value : Convert.ChangeType(value, current.GetType()));
		}
	}

	public class CustomerData(object record) : AccountData(record), ICustomerData
	{
	}

	public class SupplierData(object record) : AccountData(record), ISupplierData
	{
	}
}
