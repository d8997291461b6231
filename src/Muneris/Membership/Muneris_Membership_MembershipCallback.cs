/*
 * Identity providers and the member-account callback. Find, create, link and unlink each deliver
 * the member, its identity list, a cargo table and a MembershipException. Profile find and update
 * deliver a profile, a cargo table and an exception. Expiry passes only the member. The attribute
 * names the Android proxy, iOS proxy and Unity handler classes.
 */
using System.Collections;
using System.Collections.Generic;

namespace Muneris.Membership
{
	public enum IdentityProvider
	{
		Facebook,
		GooglePlus,
		TinyId,
		SinaWeibo,
	}

	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.membership.MembershipCallbackProxy", IosProxyClass = "MunerisUnityMembershipCallbackProxy", UnityHandlerClass = "Muneris.Membership.MembershipUnityMessageHandler")]
	public interface IMembershipCallback : IMunerisCallback
	{
		void OnMemberFind(Member member, List<Identity> identities, Hashtable cargo, MembershipException exception);
		void OnMemberCreate(Member member, List<Identity> identities, Hashtable cargo, MembershipException exception);
		void OnMemberExpire(Member member);
		void OnMemberLink(Member member, List<Identity> identities, Hashtable cargo, MembershipException exception);
		void OnMemberUnlink(Member member, List<Identity> identities, Hashtable cargo, MembershipException exception);
		void OnProfileFind(Profile profile, Hashtable cargo, MembershipException exception);
		void OnProfileUpdate(Profile profile, Hashtable cargo, MembershipException exception);
	}
}
