// Stand-in for the Play Games plugin's types that src/GooglePlayGames/IClientImpl.cs names and
// nothing calls.
namespace GooglePlayGames
{
	public class PlatformConfiguration
	{
	}

	public class TokenClient
	{
	}
}

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
	}

	public enum CommonStatusCodes
	{
	}

	public class PlayerStats
	{
	}
}

namespace GooglePlayGames.OurUtils
{
}

namespace GooglePlayGames.Native.PInvoke
{
}
