/*
 * Connects to the data folder named by the first argument, adds customer ACME, posts a two-line
 * sales invoice against it, then prints the post result and ACME's balance.
 */
using System;
using SDOv19;

class Program
{
	static void Main(string[] args)
	{
		var sdo = new SDO();
		// With no argument, args[0] throws IndexOutOfRangeException before any connection is
		// tried.
		if (!sdo.Connect(args[0], "", "", ""))
		{
			Console.WriteLine("Can't connect to " + args[0]);
			return;
		}
		var customers = sdo.GetCustomer();
		customers.AddNew();
		customers.SetField("ACCOUNT_REF", "ACME");
		customers.Update();
		sdo.GetInvoiceHeader().ACCOUNT_REF = "ACME";
		var lines = sdo.GetInvoiceItemCollection();
		lines.Add().NET_AMOUNT = 100;
		lines.Add().NET_AMOUNT = 50;
		Console.WriteLine("Invoice posted: " + sdo.PostSalesInvoice());
		customers.Find("ACME", false);
		Console.WriteLine("ACME BALANCE: " + customers.GetField("BALANCE"));
	}
}
