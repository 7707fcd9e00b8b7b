using UnityEngine;

/// <summary>
/// Popup state that displays the deals of the currency exchange office.
/// </summary>
public class CurrencyExchangeOfficePopupState : PopupBaseState
{	

	/// <summary>
	/// Only forwards the deals to the view; whatever array is given is passed on as it is.
	/// </summary>
	public void LoadDeals(CIGCurrencyExchangeOffice.ExchangeDeal[] deals)
	{
		((CurrencyExchangeOfficePopupView)View).DisplayDeals(deals);
	}
}
