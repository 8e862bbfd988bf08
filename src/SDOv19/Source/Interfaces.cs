/*
 * Declares the COM-facing contract of the SDOv19 assembly. ISDO is a session interface whose
 * methods hand out record cursors, an invoice header and an item-line collection, and the other
 * interfaces describe those objects. Every interface is dual, so COM clients can bind through the
 * vtable or late-bind through IDispatch by each member's DispId. The Guid on each interface fixes
 * its interface id. Changing a Guid, a DispId or a member's position therefore breaks clients
 * already built or scripted against the registered type library.
 */
using System.Runtime.InteropServices;
using System;
using SageDataObject190;

namespace SDOv19
{
	#region - ComVisable Interfaces -

	/// <summary>
	/// Session entry point. Connect must succeed before the record, posting and disconnect calls.
	/// GetInvoiceHeader and GetInvoiceItemCollection must be called, and their results filled,
	/// before PostSalesInvoice consumes them.
	/// </summary>
	[Guid("D8E5CA5E-A0B6-4727-80C0-A1440210A994")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISDO
	{
		[DispId(1)]
		bool TestConnection(string path, string username, string password, string unique);
		[DispId(2)]
		bool Connect(string path, string username, string password, string unique);
		[DispId(3)]
		void Disconnect();
		[DispId(4)]
		SupplierData GetSupplier();
		[DispId(5)]
		CustomerData GetCustomer();
		[DispId(6)]
		InvoiceItemLineCollection GetInvoiceItemCollection();
		[DispId(7)]
		InvoiceHeader GetInvoiceHeader();
		/// <summary>
		/// Posts a one-line purchase transaction built only from these arguments, without using the
		/// header or item-line objects.
		/// </summary>
		[DispId(8)]
		bool PostPurchaseInvoice(string accountRef, DateTime dueDate, string details,
								 string invNo, double netAmt, double taxAmt,
								 string nomCode, int taxCode, int deptCode);
		[DispId(9)]
		bool PostSalesInvoice();
		/// <summary>
		/// COM has no overloading by name, so the type-library exporter gives this second
		/// PostSalesInvoice a decorated name. Late-bound callers still reach it by DispId 10, while
		/// the parameterless overload at DispId 9 posts with sdoLedgerInvoice.
		/// </summary>
		[DispId(10)]
		bool PostSalesInvoice(sdoLedgerTypes LedgerType);
	}

	/// <summary>
	/// Cursor over a set of records. ICustomerData repeats these members with the same DispIds, so
	/// late-bound code that drives one by DispId lines up with the other.
	/// </summary>
	[Guid("F290F9A4-0D39-4016-B3D0-2FA3CED3359A")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISupplierData
	{
		[DispId(1)] bool MoveFirst();
		[DispId(2)] bool MoveNext();
		[DispId(3)] bool MovePrev();
		[DispId(4)] bool MoveLast();
		[DispId(5)] void Move(int recno);
		[DispId(6)] bool IsBOF();
		[DispId(7)] bool IsEOF();
		[DispId(8)] bool Find(string accRef, bool partial);
		[DispId(9)] bool AddNew();
		[DispId(10)] bool Edit();
		[DispId(11)] bool Remove();
		[DispId(12)] bool Update();
		[DispId(13)] bool CancelUpdate();
		[DispId(14)] bool CanRemove();
		[DispId(15)] int Count();

		/// <summary>
		/// GetField returns object and SetField takes object, so both marshal as a VARIANT and can
		/// carry a field of any type. SetFieldAsString accepts only a string.
		/// </summary>
		[DispId(16)]
		object GetField(string strField);
		[DispId(17)]
		void SetField(string strField, object value);
		[DispId(18)]
		void SetFieldAsString(string strField, string value);

	}

	[Guid("0D05FBD9-7459-4BF8-9209-EED4E332892E")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ICustomerData
	{
		[DispId(1)]
		bool MoveFirst();
		[DispId(2)]
		bool MoveNext();
		[DispId(3)]
		bool MovePrev();
		[DispId(4)]
		bool MoveLast();
		[DispId(5)]
		void Move(int recno);
		[DispId(6)]
		bool IsBOF();
		[DispId(7)]
		bool IsEOF();
		[DispId(8)]
		bool Find(string accRef, bool partial);
		[DispId(9)]
		bool AddNew();
		[DispId(10)]
		bool Edit();
		[DispId(11)]
		bool Remove();
		[DispId(12)]
		bool Update();
		[DispId(13)]
		bool CancelUpdate();
		[DispId(14)]
		bool CanRemove();
		[DispId(15)]
		int Count();

		[DispId(16)]
		object GetField(string strField);

		[DispId(17)]
		void SetField(string strField, object value);

		[DispId(18)]
		void SetFieldAsString(string strField, string value);
	}


	/// <summary>
	/// Property bag for one sales invoice header, with DispIds 1 to 64 in declaration order.
	/// PostSalesInvoice copies the header object into the posting's header fields by reflecting
	/// over its property names. The implementing class's property names therefore act as field
	/// names and must stay spelled as the fields are.
	/// </summary>
	[Guid("2F3961A4-D419-4E25-808F-00523E340745")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IInvoiceHeader
	{		
		[DispId(1)]
		string ACCOUNT_REF { get; set; }
		[DispId(2)]
		string ADDRESS_1 { get; set; }
		[DispId(3)]
		string ADDRESS_2 { get; set; }
		[DispId(4)]
		string ADDRESS_3 { get; set; }
		[DispId(5)]
		string ADDRESS_4 { get; set; }
		[DispId(6)]
		string ADDRESS_5 { get; set; }
		[DispId(7)]
		double AMOUNT_PREPAID { get; set; }
		[DispId(8)]
		string BANK_CODE { get; set; }
		[DispId(9)]
		double BASE_TOT_NET { get; set; }
		[DispId(10)]
		double BASE_TOT_TAX { get; set; }
		[DispId(11)]
		double BASE_CARR_NET { get; set; }
		[DispId(12)]
		double BASE_CARR_TAX { get; set; }
		[DispId(13)]
		double BASE_SETT_DISC_RATE { get; set; }
		[DispId(14)]
		double BASE_AMOUNT_PAID { get; set; }
		[DispId(15)]
		int CARR_DEPT_NUMBER { get; set; }
		[DispId(16)]
		double CARR_NET { get; set; }
		[DispId(17)]
		string CARR_NOM_CODE { get; set; }
		[DispId(18)]
		double CARR_TAX { get; set; }
		/// <summary>
		/// short marshals as a signed 16-bit integer, so only values from -32768 to 32767 fit here
		/// and in the other short properties.
		/// </summary>
		[DispId(19)]
		short CARR_TAX_CODE { get; set; }
		[DispId(20)]
		string CONSIGNMENT_REF { get; set; }
		[DispId(21)]
		string CONTACT_NAME { get; set; }
		[DispId(22)]
		short COURIER { get; set; }
		/// <summary>
		/// byte marshals as an unsigned 8-bit value, so CURRENCY and the other byte properties hold
		/// only 0 to 255.
		/// </summary>
		[DispId(23)]
		byte CURRENCY { get; set; }
		[DispId(24)]
		byte CURRENCY_USED { get; set; }
		[DispId(25)]
		double CUST_DISC_RATE { get; set; }
		[DispId(26)]
		string CUST_ORDER_NUMBER { get; set; }
		[DispId(27)]
		string CUST_TEL_NUMBER { get; set; }
		[DispId(28)]
		string DEL_ADDRESS_1 { get; set; }
		[DispId(29)]
		string DEL_ADDRESS_2 { get; set; }
		[DispId(30)]
		string DEL_ADDRESS_3 { get; set; }
		[DispId(31)]
		string DEL_ADDRESS_4 { get; set; }
		[DispId(32)]
		string DEL_ADDRESS_5 { get; set; }
		[DispId(33)]
		short DELETED_FLAG { get; set; }
		[DispId(34)]
		string DELIVERY_NAME { get; set; }
		[DispId(35)]
		byte DISCOUNT_TYPE { get; set; }
		[DispId(36)]
		double EURO_GROSS { get; set; }
		[DispId(37)]
		double EURO_RATE { get; set; }
		[DispId(38)]
		int EXTERNAL_USAGE { get; set; }
		[DispId(39)]
		int FIRST_ITEM { get; set; }
		[DispId(40)]
		double FOREIGN_GROSS { get; set; }
		[DispId(41)]
		double FOREIGN_RATE { get; set; }
		[DispId(42)]
		short GLOBAL_DEPT_NUMBER { get; set; }
		[DispId(43)]
		string GLOBAL_DETAILS { get; set; }
		[DispId(44)]
		string GLOBAL_NOM_CODE { get; set; }
		[DispId(45)]
		short GLOBAL_TAX_CODE { get; set; }
		/// <summary>
		/// DateTime crosses the COM boundary as the COM DATE type.
		/// </summary>
		[DispId(46)]
		System.DateTime INVOICE_DATE { get; set; }
		[DispId(47)]
		int INVOICE_NUMBER { get; set; }
		
		[DispId(48)]
		byte INVOICE_TYPE_CODE { get; set; }

		[DispId(49)]
		double ITEMS_NET { get; set; }

		[DispId(50)]
		double ITEMS_TAX { get; set; }
		
		[DispId(51)]
		string NAME { get; set; }

		[DispId(52)]
		string NOTES_1 { get; set; }

		[DispId(53)]
		string NOTES_2 { get; set; }

		[DispId(54)]
		string NOTES_3 { get; set; }

		[DispId(55)]
		string ORDER_NUMBER { get; set; }

		[DispId(56)]
		string PAYMENT_REF { get; set; }

		[DispId(57)]
		byte PAYMENT_TYPE { get; set; }

		[DispId(58)]
		byte POSTED_CODE { get; set; }

		[DispId(59)]
		byte PRINTED_CODE { get; set; }

		[DispId(60)]
		double SETTLEMENT_DISC_RATE { get; set; }

		[DispId(61)]
		short SETTLEMENT_DUE_DAYS { get; set; }

		[DispId(62)]
		byte STATUS { get; set; }

		[DispId(63)]
		string TAKEN_BY { get; set; }

		[DispId(64)]
		int TOTAL_BYTES { get; set; }
		
	}


	/// <summary>
	/// One item line of a sales invoice. PostSalesInvoice copies each line in the collection into a
	/// new posting item by property name, the same way it copies the header.
	/// </summary>
	[Guid("10246F68-8D01-46C3-A524-B2B9B9992716")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IInvoiceItemLine
	{
		[DispId(1)]
		string Text { get; set; }

		[DispId(2)]
		string POST_TEXT { get; set; }

		[DispId(3)]
		int SERVICE_ITEM_LINES { get; set; }

		[DispId(4)]
		double NET_AMOUNT { get; set; }

		[DispId(5)]
		double FULL_NET_AMOUNT { get; set; }

		[DispId(6)]
		double TAX_AMOUNT { get; set; }

		[DispId(7)]
		string NOMINAL_CODE { get; set; }

		[DispId(8)]
		short TAX_CODE { get; set; }

		[DispId(9)]
		double TAX_RATE { get; set; }

		[DispId(10)]
		short DEPT_NUMBER { get; set; }

		[DispId(11)]
		string DESCRIPTION { get; set; }

		[DispId(12)]
		double UNIT_PRICE { get; set; }

	}

	/// <summary>
	/// Add creates and returns a line for the caller to fill in. PostSalesInvoice walks the lines
	/// this collection holds, one posting item per line.
	/// </summary>
	[Guid("BDEA59EC-D725-4FA4-A276-F57A97384A0E")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IInvoiceItemLineCollection
	{
		[DispId(1)]
		InvoiceItemLine Add();
		[DispId(2)]
		void Remove(int index);
		[DispId(3)]
		InvoiceItemLine Item(int index);
	}

	#endregion

}
