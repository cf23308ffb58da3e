namespace MileZa
{
	/// <summary>
	/// Type values of NetMgr.SendVoviChannel (c89), passed as int: 1 vivo channel, 2 lotto page,
	/// 3 flower-giving page, 4 OAID, 5 shop page.
	/// </summary>
	public class em_VoviChannelType
	{
		public const int em_VoviChannelType_SongHuaJi = 3;
	}
}
