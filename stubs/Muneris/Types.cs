// Stand-in for the Muneris SDK: empty declarations of the types its callback interfaces name.
namespace Muneris
{
	public class MunerisException : System.Exception { }
	public class Message { }
	public class TextMessage : Message { }
	public class MunerisCallbackUnityMessage { }
}

namespace Muneris.AppState
{
	public class AppStateBackupException : MunerisException { }
	public class AppStateRestoreException : MunerisException { }
	public class AppStateConflict { }
}

namespace Muneris.AppVersionCheck
{
	public class NewAppVersion { }
}

namespace Muneris.BannerAd
{
	public class BannerAdEvent { }
	public class BannerAdResponse { }
	public class BannerAdException : MunerisException { }
}

namespace Muneris.Facebook
{
	public class FacebookDialogException : MunerisException { }
	public class FacebookSessionException : MunerisException { }
	public class FacebookApiException : MunerisException { }
}

namespace Muneris.GooglePlus
{
	public class PlusOneButton { }
	public class GooglePlusSessionException : MunerisException { }
}

namespace Muneris.Membership
{
	public class Member { }
	public class Identity { }
	public class Profile { }
	public class MembershipException : MunerisException { }
}

namespace Muneris.PushNotification
{
	public class PushMessage { }
	public class GooglePushRegistrationException : MunerisException { }
	public class ApplePushRegistrationException : MunerisException { }
}

namespace Muneris.SinaWeibo
{
	public class SinaWeiboSessionException : MunerisException { }
}

namespace Muneris.Takeover
{
	public class TakeoverEvent { }
	public class TakeoverException : MunerisException { }
}

namespace Muneris.TinyId
{
	public class TinyIdException : MunerisException { }
}

namespace Muneris.VirtualStore
{
	public class ProductMessage { }
	public class Product { }
	public class VirtualStoreException : MunerisException { }
}
