/*
 * Implements the ISDO session on top of the SageDataObject190 engine: one connected workspace
 * creates the record cursors and posting objects. Purchase invoices are posted straight from
 * method arguments. Sales invoices are posted from the header and item collection that the caller
 * got earlier from this same instance and filled in. Both posting paths copy values into the
 * library's field collections by matching property names to field names, then call Update to post.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SageDataObject190;

namespace SDOv19
{
	public partial class SDO : ISDO
	{
		/// <summary>
		/// Created with the instance and shared by TestConnection and Connect, which each add a
		/// workspace to it.
		/// </summary>
		readonly SDOEngine engine = new();
		WorkSpace workspace;
		InvoiceHeader header;
		InvoiceItemLineCollection items;

		public bool TestConnection(string path, string username, string password, string unique)
		{
			// Uses a separate workspace, so a test never replaces the one Connect stores. The
			// Connect result is returned after the disconnect.
			var test = engine.Workspaces.Add("Test");
			var connected = test.Connect(path, username, password, unique);
			test.Disconnect();
			return connected;
		}

		public bool Connect(string path, string username, string password, string unique)
		{
			// Each call adds a fresh workspace and overwrites the field, and every later call on
			// this instance uses the latest one. Until Connect runs, workspace is null.
			workspace = engine.Workspaces.Add("SDOv19");
			return workspace.Connect(path, username, password, unique);
		}

		public void Disconnect() => workspace.Disconnect();
		public SupplierData GetSupplier() => new(workspace.CreateObject("PurchaseRecord"));
		public CustomerData GetCustomer() => new(workspace.CreateObject("SalesRecord"));
		/// <summary>
		/// Storing the collection in the field as well as returning it lets PostSalesInvoice see
		/// the lines the caller adds. Calling again starts an empty collection and drops the
		/// earlier lines.
		/// </summary>
		public InvoiceItemLineCollection GetInvoiceItemCollection() => items = new();
		public InvoiceHeader GetInvoiceHeader() => header = new();
		public bool PostSalesInvoice() => PostSalesInvoice(sdoLedgerTypes.sdoLedgerInvoice);

		public bool PostPurchaseInvoice(string accountRef, DateTime dueDate, string details,
										string invNo, double netAmt, double taxAmt,
										string nomCode, int taxCode, int deptCode)
		{
			var post = (TransactionPost)workspace.CreateObject("TransactionPost");
			// Anonymous-type property names become field names. For example, ACCOUNT_REF =
			// accountRef writes accountRef into the header field named ACCOUNT_REF.
			Write(post.Header, new { ACCOUNT_REF = accountRef, DUE_DATE = dueDate, DETAILS = details, INV_REF = invNo, TYPE = TransType.sdoPI });
			Write(post.Items.Add(), new { NET_AMOUNT = netAmt, TAX_AMOUNT = taxAmt, NOMINAL_CODE = nomCode, TAX_CODE = taxCode, DEPT_NUMBER = deptCode, DETAILS = details });
			return post.Update();
		}

		public bool PostSalesInvoice(sdoLedgerTypes LedgerType)
		{
			var post = (InvoicePost)workspace.CreateObject("InvoicePost");
			// The cast keeps the numeric value, so sdoLedgerCredit (1) becomes the library's value
			// 1. The two enums must keep matching numbers.
			post.Type = (LedgerType)LedgerType;
			// header and items stay null until GetInvoiceHeader and GetInvoiceItemCollection are
			// called. Before that, Write throws NullReferenceException when it calls GetType on
			// null.
			Write(post.Header, header);
			foreach (var line in items.lines)
				Write(post.Items.Add(), line);
			return post.Update();
		}

		/// <summary>
		/// Reflects over the public properties of the value's runtime type, looks each name up in
		/// fields and assigns the property's value. Property names must therefore match field names
		/// exactly.
		/// </summary>
		static void Write(Fields fields, object values)
		{
			foreach (var property in values.GetType().GetProperties())
				fields.Item(property.Name).Value = property.GetValue(values);
		}
	}

	[ComVisible(true)]
	public enum sdoLedgerTypes : int
	{
		sdoLedgerInvoice = 0,
		sdoLedgerCredit = 1
	}

	[ComVisible(true)]
	public enum sdoDiscountType : int
	{
		sdoNoDiscount = 0,
		sdoValueDiscount = 1,
		/// <summary>
		/// Members without an initializer count on from the one before, so sdoQtyDiscountA is 2 and
		/// sdoQtyDiscountE is 6.
		/// </summary>
		sdoQtyDiscountA,
		sdoQtyDiscountB,
		sdoQtyDiscountC,
		sdoQtyDiscountD,
		sdoQtyDiscountE
	}

	[ComVisible(true)]
	public enum sdoInvoiceItemsType : int
	{
		sdoItemStock = 0,
		sdoItemService = 1,
		sdoItemQtyService = 2,
	}

	[ComVisible(true)]
	public enum sdoInvoiceTypes : int
	{
		sdoProductInvoice = 0,
		sdoSopInvoice = 1,
		sdoServiceInvoice = 2,
		sdoProductCredit = 3,
		sdoServiceCredit = 4,
		sdoProductProforma = 5,
		sdoProductQuotation = 6,
		sdoServiceProforma = 7,
		sdoServiceQuotation = 8,
		sdoSopQuote = 9,
		sdoPopQuote = 10,
		sdoSopProforma = 11,
		sdoPopProforma = 12
	}

	[ComVisible(true)]
	public enum sdoBusinessTypes : int
	{
		btAgriculture = 0,
		btMining = 1,
		btConstruction = 2,
		btManufacturingFoodTobaccoAlcoholAndRelatedProducts = 3,
		btManufacturingOtherNonDurableGoodsClothing = 4,
		btManufacturingDurableGoodsCars = 5,
		btTransport = 6,
		btCommunicationsElectricGasSanitary = 7,
		btWholesaleDurableGoods = 8,
		btWholesaleNonDurableGoods = 9,
		btRetail = 10,
		btAccountants = 11,
		btFinanceInsuranceRealEstate = 12,
		btBusinessServices = 13,
		btGovernmentLegalAndEducation = 14,
		btLeisureAndPersonalServices = 15,
		btMembershipNonCommercial = 16,
		btOther = 17,
	}
}
