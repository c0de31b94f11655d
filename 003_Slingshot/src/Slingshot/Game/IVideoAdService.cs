/*
 * Video ad contract: register, check availability, show by placement name, read wallet credit
 * source.
 */
namespace Slingshot.Game
{
	public interface IVideoAdService
	{
		void register();
		bool isAdAvailable();

		void showVideoAd(string placementName);

		calvetra.cascade.proto.wallet.WalletCreditSource getCurrentWalletCreditSource();
		void showUnclaimedRewardPopup();

	}

}
