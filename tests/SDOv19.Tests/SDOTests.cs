/*
 * Checks the SDO wrapper end to end: connecting, maintaining customer accounts, and posting sales
 * and purchase invoices, judged by the balances read back. xUnit builds a new class instance per
 * test, so each test connects to its own new GUID-named temporary folder.
 */
using System;
using System.IO;
using Xunit;

namespace SDOv19.Tests
{
	public class SDOTests
	{
		readonly string folder = Directory.CreateDirectory(Path.GetTempPath() + Guid.NewGuid()).FullName;
		readonly SDO sdo = new();

		/// <summary>
		/// The result of Connect is ignored here; the tests assert on later calls instead.
		/// </summary>
		public SDOTests() => sdo.Connect(folder, "", "", "");

		/// <summary>
		/// Returns Update's result, so a duplicate or empty reference shows up as false.
		/// </summary>
		static bool Add(AccountData accounts, string accountRef)
		{
			accounts.AddNew();
			accounts.SetField("ACCOUNT_REF", accountRef);
			return accounts.Update();
		}

		[Fact]
		public void ConnectionsAnswerForTheFolderAndFindItsLedgersAgain()
		{
			Add(sdo.GetCustomer(), "A1");
			Assert.False(sdo.TestConnection(folder + "/missing", "", "", ""));
			Assert.True(sdo.TestConnection(folder, "", "", ""));
			Assert.True(sdo.GetCustomer().Find("A1", false));
			// Reconnecting to the same folder must find A1 again, so accounts outlive a
			// Disconnect.
			sdo.Disconnect();
			Assert.False(sdo.Connect(folder + "/missing", "", "", ""));
			Assert.True(sdo.Connect(folder, "", "", ""));
			Assert.True(sdo.GetCustomer().Find("A1", false));
		}

		[Fact]
		public void CustomerAccountsAreAddedFoundEditedBrowsedAndRemoved()
		{
			var customers = sdo.GetCustomer();
			Assert.True(Add(customers, "AB1") && Add(customers, "AC2"));
			// Both must fail: AB1 already exists, and an empty reference is refused.
			Assert.False(Add(customers, "AB1") || Add(customers, ""));
			Add(sdo.GetSupplier(), "S1");
			// S1 is a supplier, so customers can't find it, and an exact search for "AC" matches
			// nothing.
			Assert.False(customers.Find("S1", false) || customers.Find("AC", false));
			Assert.True(customers.Find("AC", true) && customers.Edit());
			customers.SetFieldAsString("CREDIT_LIMIT", "250.50");
			customers.SetFieldAsString("NAME", "Acme");
			// MoveFirst then MoveNext lands on AC2, the second account added, so the edit is read
			// back from there.
			Assert.True(customers.Update() && customers.MoveFirst() && customers.MoveNext());
			Assert.Equal(250.5, customers.GetField("CREDIT_LIMIT"));
			Assert.Equal("Acme", customers.GetField("NAME"));
			// Move is one-based, so Move(1) selects AB1. Its zero balance lets Remove succeed, and
			// AC2 then becomes the current account.
			customers.Move(1);
			Assert.True(customers.Remove());
			Assert.Equal("AC2", customers.GetField("ACCOUNT_REF"));
		}

		[Fact]
		public void SalesInvoicesRaiseAndCreditNotesLowerTheCustomerBalance()
		{
			Add(sdo.GetCustomer(), "A1");
			sdo.GetInvoiceHeader().ACCOUNT_REF = "A1";
			var lines = sdo.GetInvoiceItemCollection();
			lines.Add().NET_AMOUNT = 10;
			lines.Add().NET_AMOUNT = 20;
			lines.Add().TAX_AMOUNT = 40;
			// Removes the 20 line, leaving 10 net and 40 tax. That posts 50, and the 5 credit note
			// then brings the expected balance to 45.
			lines.Remove(1);
			Assert.True(sdo.PostSalesInvoice());
			sdo.GetInvoiceHeader().ACCOUNT_REF = "A1";
			sdo.GetInvoiceItemCollection().Add().NET_AMOUNT = 5;
			Assert.True(sdo.PostSalesInvoice(sdoLedgerTypes.sdoLedgerCredit));
			// B1 was never added, and the test expects this post to fail.
			sdo.GetInvoiceHeader().ACCOUNT_REF = "B1";
			Assert.False(sdo.PostSalesInvoice());
			var customers = sdo.GetCustomer();
			customers.Find("A1", false);
			Assert.Equal(45.0, customers.GetField("BALANCE"));
		}

		[Fact]
		public void PurchaseInvoicesRaiseTheSupplierBalance()
		{
			Add(sdo.GetSupplier(), "S1");
			Add(sdo.GetCustomer(), "A1");
			// 100 net plus 20 tax gives the expected supplier balance of 120. A1 exists only as a
			// customer, and posting against it is expected to fail.
			Assert.True(sdo.PostPurchaseInvoice("S1", DateTime.Today, "Ink", "P1", 100, 20, "5000", 1, 0));
			Assert.False(sdo.PostPurchaseInvoice("A1", DateTime.Today, "Ink", "P2", 100, 20, "5000", 1, 0));
			var suppliers = sdo.GetSupplier();
			suppliers.Find("S1", false);
			Assert.Equal(120.0, suppliers.GetField("BALANCE"));
		}
	}
}
