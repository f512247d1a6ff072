// Tipos vazios no lugar da biblioteca Android Com.Google.Android.Gms: só para que as interfaces do
// plugin em src/ compilem; nada os chama.
namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }
	public class PendingResult<R> { }
	public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class PlayerStats { }
	public class Stats_LoadPlayerStatsResultObject { }
}
