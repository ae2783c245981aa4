// Empty stand-ins for the plug-in types that the interface files under src/ name; no code in the
// project calls those interfaces.
namespace GooglePlayGames
{
    public class TokenClient { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration { }
    public class PlayerStats { }
    public class CommonStatusCodes { }
    public class ResponseStatus { }
}

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// In the plug-in IEvent is an interface with members; here it is an empty class.
    /// </summary>
    public class IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
    public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public class EndpointDetails { }
}

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs { }
    public class CustomNativeEventArgs { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class GoogleApiClient { }
    public class PendingResult<R> { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats { }
    public class Stats_LoadPlayerStatsResultObject { }
}
