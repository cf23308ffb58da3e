namespace Defines
{
	/// <summary>
	/// Type values of NetMgr.SendVoviChannel (c89) used by the shop; 5 is the shop page, as
	/// PanelShopEx sends it.
	/// </summary>
	public class VoviChannelE
	{
		public const int Vovi_Shop = 5;
	}
}
