// Stand-in for the Google Play services types that the Stats fragments in src/Com name and nothing
// calls.
namespace Com.Google.Android.Gms.Common.Api
{
	public class PendingResult<R>
	{
	}

	public class GoogleApiClient
	{
	}

	public class Status
	{
	}
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class Stats_LoadPlayerStatsResultObject
	{
	}

	public class PlayerStats
	{
	}
}
