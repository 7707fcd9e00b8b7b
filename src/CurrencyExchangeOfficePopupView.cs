/// <summary>
/// Keeps the deals it is given as the same array, not a copy.
/// </summary>
public class CurrencyExchangeOfficePopupView : StateView
{
	public CIGCurrencyExchangeOffice.ExchangeDeal[] Deals;

	public void DisplayDeals(CIGCurrencyExchangeOffice.ExchangeDeal[] deals) => Deals = deals;
}
