/*
 * A building whose touch asks the popup manager for the exchange popup and hands it this office's
 * deals.
 */
using System;

public class CIGCurrencyExchangeOffice : CIGBuilding
{
	[Serializable]
	public class ExchangeDeal
	{
		public int BuxCost;
		public int CashGiven;
	}

	public ExchangeDeal[] deals;

	protected void OnMouseUpAsButton() => PopupManager.Instance.RequestPopup<CurrencyExchangeOfficePopupState>().LoadDeals(deals);
}
