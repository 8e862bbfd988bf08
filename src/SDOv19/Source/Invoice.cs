/*
 * Holds a sales invoice as plain .NET objects: a header of account, address, total and code
 * properties, and an ordered list of item lines. Callers grow the list with Add and fill in each
 * returned line. None of these types checks or computes anything, and every property is an
 * auto-property. The line list is internal, so other code in this assembly can read it directly.
 */
using System.Collections.Generic;

namespace SDOv19
{
	/// <summary>
	/// Properties left unset keep their defaults: null strings, zero numbers and DateTime.MinValue
	/// for INVOICE_DATE. The example sets only ACCOUNT_REF.
	/// </summary>
	public class InvoiceHeader : IInvoiceHeader
	{
		public string ACCOUNT_REF { get; set; }
		public string ADDRESS_1 { get; set; }
		public string ADDRESS_2 { get; set; }
		public string ADDRESS_3 { get; set; }
		public string ADDRESS_4 { get; set; }
		public string ADDRESS_5 { get; set; }
		public double AMOUNT_PREPAID { get; set; }
		public string BANK_CODE { get; set; }
		public double BASE_TOT_NET { get; set; }
		public double BASE_TOT_TAX { get; set; }
		public double BASE_CARR_NET { get; set; }
		public double BASE_CARR_TAX { get; set; }
		public double BASE_SETT_DISC_RATE { get; set; }
		public double BASE_AMOUNT_PAID { get; set; }
		public int CARR_DEPT_NUMBER { get; set; }
		public double CARR_NET { get; set; }
		public string CARR_NOM_CODE { get; set; }
		public double CARR_TAX { get; set; }
		public short CARR_TAX_CODE { get; set; }
		public string CONSIGNMENT_REF { get; set; }
		public string CONTACT_NAME { get; set; }
		public short COURIER { get; set; }
		public byte CURRENCY { get; set; }
		public byte CURRENCY_USED { get; set; }
		public double CUST_DISC_RATE { get; set; }
		public string CUST_ORDER_NUMBER { get; set; }
		public string CUST_TEL_NUMBER { get; set; }
		public string DEL_ADDRESS_1 { get; set; }
		public string DEL_ADDRESS_2 { get; set; }
		public string DEL_ADDRESS_3 { get; set; }
		public string DEL_ADDRESS_4 { get; set; }
		public string DEL_ADDRESS_5 { get; set; }
		public short DELETED_FLAG { get; set; }
		public string DELIVERY_NAME { get; set; }
		public byte DISCOUNT_TYPE { get; set; }
		public double EURO_GROSS { get; set; }
		public double EURO_RATE { get; set; }
		public int EXTERNAL_USAGE { get; set; }
		public int FIRST_ITEM { get; set; }
		public double FOREIGN_GROSS { get; set; }
		public double FOREIGN_RATE { get; set; }
		public short GLOBAL_DEPT_NUMBER { get; set; }
		public string GLOBAL_DETAILS { get; set; }
		public string GLOBAL_NOM_CODE { get; set; }
		public short GLOBAL_TAX_CODE { get; set; }
		public System.DateTime INVOICE_DATE { get; set; }
		public int INVOICE_NUMBER { get; set; }
		public byte INVOICE_TYPE_CODE { get; set; }
		public double ITEMS_NET { get; set; }
		public double ITEMS_TAX { get; set; }
		public string NAME { get; set; }
		public string NOTES_1 { get; set; }
		public string NOTES_2 { get; set; }
		public string NOTES_3 { get; set; }
		public string ORDER_NUMBER { get; set; }
		public string PAYMENT_REF { get; set; }
		public byte PAYMENT_TYPE { get; set; }
		public byte POSTED_CODE { get; set; }
		public byte PRINTED_CODE { get; set; }
		public double SETTLEMENT_DISC_RATE { get; set; }
		public short SETTLEMENT_DUE_DAYS { get; set; }
		public byte STATUS { get; set; }
		public string TAKEN_BY { get; set; }
		public int TOTAL_BYTES { get; set; }
	}

	/// <summary>
	/// Either NET_AMOUNT or TAX_AMOUNT can be set alone, and the other stays at 0.
	/// </summary>
	public class InvoiceItemLine : IInvoiceItemLine
	{
		public string Text { get; set; }
		public string POST_TEXT { get; set; }
		public int SERVICE_ITEM_LINES { get; set; }
		public double NET_AMOUNT { get; set; }
		public double FULL_NET_AMOUNT { get; set; }
		public double TAX_AMOUNT { get; set; }
		public string NOMINAL_CODE { get; set; }
		public short TAX_CODE { get; set; }
		public double TAX_RATE { get; set; }
		public short DEPT_NUMBER { get; set; }
		public string DESCRIPTION { get; set; }
		public double UNIT_PRICE { get; set; }
	}

	public class InvoiceItemLineCollection : IInvoiceItemLineCollection
	{
		/// <summary>
		/// Readonly fixes only the reference: lines are still added and removed in place, and their
		/// order is the order of Add calls.
		/// </summary>
		internal readonly List<InvoiceItemLine> lines = new();

		/// <summary>
		/// Returns the new line after it is appended, so a caller can chain a setter, as in
		/// Add().NET_AMOUNT = 100.
		/// </summary>
		public InvoiceItemLine Add()
		{
			var line = new InvoiceItemLine();
			lines.Add(line);
			return line;
		}

		/// <summary>
		/// Indexes are zero-based, and later lines shift down one. After three Adds, Remove(1)
		/// drops the second and the third becomes index 1. An index out of range throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void Remove(int index) => lines.RemoveAt(index);
		/// <summary>
		/// Gives the live line rather than a copy, so setting its properties changes the invoice.
		/// </summary>
		public InvoiceItemLine Item(int index) => lines[index];
	}
}
