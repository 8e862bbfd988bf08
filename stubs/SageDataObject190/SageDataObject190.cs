// Stand-in for Sage Data Objects v19 (Sage 50 Accounts' COM engine): what SDOv19 calls, with ledgers in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SageDataObject190
{
	public enum LedgerType { sdoLedgerInvoice, sdoLedgerCredit }

	public enum TransType { sdoPI }

	public class Field
	{
		public object Value { get; set; }
	}

	public class Fields : Dictionary<string, Field>
	{
		public Fields() : base(StringComparer.OrdinalIgnoreCase) { }

		public Field Item(string name) => TryGetValue(name, out var field) ? field : this[name] = new();
		internal string Ref => Item("ACCOUNT_REF").Value as string ?? "";
	}

	public class Items : List<Fields>
	{
		public Fields Add()
		{
			Add(new());
			return this[Count - 1];
		}
	}

	public class SDOEngine
	{
		public WorkSpaces Workspaces { get; } = new();
	}

	public class WorkSpaces
	{
		public WorkSpace Add(string name) => new();
	}

	public class WorkSpace
	{
		/// <summary>
		/// Ledgers live only in this static in-memory map, keyed by folder and ledger name, and
		/// vanish when the process ends. Sage Data Objects keeps them in the company's data files.
		/// </summary>
		static readonly Dictionary<string, List<Fields>> ledgers = new();
		string company;

		/// <summary>
		/// Only checks that the folder exists and ignores username, password and unique. Sage Data
		/// Objects logs on with a valid user name and password.
		/// </summary>
		public bool Connect(string path, string username, string password, string unique) => (company = Directory.Exists(path) ? Path.GetFullPath(path) : null) != null;
		public void Disconnect() => company = null;

		List<Fields> Ledger(string name)
		{
			var key = Path.Combine(company, name);
			return ledgers.ContainsKey(key) ? ledgers[key] : ledgers[key] = new();
		}

		public object CreateObject(string name) => name switch
		{
			"InvoicePost" => new InvoicePost(Ledger("SalesRecord")),
			"TransactionPost" => new TransactionPost(Ledger("PurchaseRecord")),
			_ => new Record(Ledger(name))
		};
	}

	public class Record(List<Fields> ledger)
	{
		int position = -1;
		bool adding;

		public Fields Fields { get; private set; } = new();
		public int Count => ledger.Count;
		bool OnAccount => position >= 0 && position < ledger.Count;

		bool Go(int to)
		{
			position = Math.Max(-1, Math.Min(to, ledger.Count));
			return CancelUpdate();
		}

		public bool MoveFirst() => Go(0);
		public bool MoveNext() => Go(position + 1);
		public bool MovePrev() => Go(position - 1);
		public bool MoveLast() => Go(ledger.Count - 1);
		public void Move(int recno) => Go(recno - 1);
		public bool IsBOF() => position < 0;
		public bool IsEOF() => position >= ledger.Count;
		public bool Edit() => OnAccount;
		public bool CanRemove() => OnAccount && Convert.ToDouble(ledger[position].Item("BALANCE").Value) == 0;
		public bool Find(bool partial) => Go(ledger.FindIndex(account => partial ? account.Ref.StartsWith(Fields.Ref) : account.Ref == Fields.Ref));

		public bool AddNew()
		{
			Fields = new();
			Fields.Item("ACCOUNT_REF").Value = "";
			Fields.Item("BALANCE").Value = Fields.Item("CREDIT_LIMIT").Value = 0.0;
			return adding = true;
		}

		public bool Update()
		{
			if (!adding && !OnAccount || Fields.Ref == "" || adding && ledger.Exists(account => account.Ref == Fields.Ref))
				return false;
			if (adding)
				ledger.Add(Fields);
			else
				ledger[position] = Fields;
			return Go(adding ? ledger.Count - 1 : position);
		}

		public bool CancelUpdate()
		{
			adding = false;
			Fields = new();
			if (OnAccount)
				foreach (var field in ledger[position])
					Fields.Item(field.Key).Value = field.Value.Value;
			return OnAccount;
		}

		public bool Remove()
		{
			if (!CanRemove())
				return false;
			ledger.RemoveAt(position);
			Go(position);
			return true;
		}
	}

	public class TransactionPost(List<Fields> ledger)
	{
		public Fields Header { get; } = new();
		public Items Items { get; } = new();

		public bool Update()
		{
			var account = ledger.Find(a => a.Ref == Header.Ref);
			if (account == null || Items.Count == 0)
				return false;
			var sign = this is InvoicePost { Type: LedgerType.sdoLedgerCredit } ? -1 : 1;
			var balance = account.Item("BALANCE");
			balance.Value = Convert.ToDouble(balance.Value) + sign * Items.Sum(item => Convert.ToDouble(item.Item("NET_AMOUNT").Value) + Convert.ToDouble(item.Item("TAX_AMOUNT").Value));
			return true;
		}
	}

	public class InvoicePost(List<Fields> sales) : TransactionPost(sales)
	{
		public LedgerType Type { get; set; }
	}
}
