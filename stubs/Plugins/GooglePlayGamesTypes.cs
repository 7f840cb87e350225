// Stand-in of the Google Play Games plugin types that the plugin fragments in src/GooglePlayGames and
// src/Com name and no file defines: empty types, only so those fragments compile.
namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration { }
}

namespace GooglePlayGames.BasicApi
{
	public enum ResponseStatus { }
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }

	public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
	public struct EndpointDetails { }
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }
}
