/*
 * A loaded result that hands back the player's statistics along with its Status.
 */
using UnityEngine;
using Com.Google.Android.Gms.Common.Api;
namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
	{

		PlayerStats getPlayerStats ();
	}
}
