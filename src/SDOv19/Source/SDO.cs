using System.Runtime.InteropServices;
using System.Windows.Forms;
using SageDataObject190;

namespace SDOv19
{
	public partial class SDO : ISDO
	{
	}

	[ComVisible(true)]
	public enum sdoDiscountType : int
	{
		sdoNoDiscount = 0,
		sdoValueDiscount = 1,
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
