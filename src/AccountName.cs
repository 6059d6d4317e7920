/// <summary>
/// Store account chosen in TsAdsManager's Inspector; LoadMoreFun opens its publisher page.
/// </summary>
public enum AccountName { JalvaNex, GarleTec, BrameFen, TalriZa, BrataLio, SelvaLin, RenbeBex }
