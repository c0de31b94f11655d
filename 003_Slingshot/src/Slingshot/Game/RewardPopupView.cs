/*
 * Builds the reward dialog. init picks a layout asset from the reward count (1 to 3) and an avatar
 * asset, and once the view is bound it stores the first N item slots in an array. The mediator
 * feeds each reward into a slot by index through addRewardItem. Later it calls
 * setupCreditAnimations and showCredit, which forward to every active slot in order.
 */
using System.Collections.Generic;
using Slingshot.Assets;
using Slingshot.Display;
using Lanmefen.Logging;
using Torlador.Assets;

/// <summary>
/// Used to display collectibles/rewards in an downloadable popup
/// This allows the developer to choose which layout to show based on how many rewards there are
/// Based on that number, the layout gets chosen and each reward gets an respective container
/// The artist can use any Currency that fit into the container
/// </summary>
namespace Slingshot.Game
{
    public class RewardPopupView : UIDialogView, IViewBlocksAndroidBackButton
    {
        private const string PACK = "store";
        private const string NAME = "Screen_IPN_Reward";
        public const string REWARD_CLAIM_BUTTON_HIT = "RewardView_ClaimButtonHitEvent";
        private const string LAYOUT_PREFIX = "IPNR_Layout_0";
        private const string CONTAINER_FOR_MR_DALVATIA = "MrDalvatia";
        private const string PACK_FOR_MR_DALVATIA = "mrDalvatiaOnSlotControls";

        public IAssetReference assetRef;
        public IAssetReference assetRefForLayout;
        public IAssetReference assetRefForMrDalvatia;

        [Asset(reference = "assetRef")]
        public override DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }
        [Asset(parent = "element", name = "Panel_IPN_Reward")]
        public DisplayElement panelAnimations { get; set; }
        [Asset(parent = "element", name = "btnVidAd_Claim")]
        public UIButton claimButton { get; set; }
        [Asset(parent = "element", name = "anim_radial")]
        public DisplayElement idleAnimation { get; set; }
        [Asset(parent = "element", name = "anchor_DPLayout")]
        public AnchorView layoutAnchor { get; set; }

        //Set by Anchor view when layout is loaded
        [Asset(reference = "assetRefForLayout")]
        public View layoutContainerView { get; set; }

        [Asset(parent = "layoutContainerView", name = "itemsGetList_01")]
        public RewardPopupItemView item01 { get; set; }
        [Asset(parent = "layoutContainerView", name = "itemsGetList_02", optional = "true")]
        public RewardPopupItemView item02 { get; set; }
        [Asset(parent = "layoutContainerView", name = "itemsGetList_03", optional = "true")]
        public RewardPopupItemView item03 { get; set; }

        [Asset(parent = "element", name = "anchorMrDalvatiaBetControls")]
        public AnchorView avatarAnchor { get; set; }

        [Asset(reference = "assetRefForMrDalvatia")]
        public AvatarView avatarView { get; set; }

        private RewardPopupItemView[] _listOfActiveItemViews;
        
        private int _numberOfRewards;
        private Dictionary<string, string> _rewards = new Dictionary<string, string>();
        public Dictionary<string, string> rewards { get { return _rewards; } }

        public void init(Dictionary<string, string> rewards)
        {
            assetRef = new AssetReference(PACK, NAME, PACK);
            _rewards = rewards;
            _numberOfRewards = _rewards.Count;

            // Above three rewards no layout exists. The method returns before setup, so the popup
            // asset is never loaded and completion is reported as false.
            if (_numberOfRewards > 3)
            {
                Logger.LogError(LogGroups.Gameplay, "Layout for reward list of size {0} does not exist.", _numberOfRewards.ToString());
                dispatcher.Dispatch(RewardEvents.REWARD_PLAYER_COMPLETE, false);
                return;
            }

            // Example: two rewards give the layout name LAYOUT_PREFIX plus "2", that is
            // "IPNR_Layout_02".
            assetRefForLayout = new AssetReference(PACK, LAYOUT_PREFIX + _numberOfRewards.ToString(), PACK);
            assetRefForMrDalvatia = new AssetReference(PACK_FOR_MR_DALVATIA, CONTAINER_FOR_MR_DALVATIA, PACK_FOR_MR_DALVATIA);
            // Queued so the item array is built only after item01 to item03 are bound.
            callWhenInitialized(setActiveItemViews);

            setup(NAME, false);
        }

        private void setActiveItemViews(object[] args)
        {
            // Only the first N slots are used, and item02 and item03 are optional so smaller
            // layouts still bind. Counts outside 1 to 3 leave the array unset.
            switch (_numberOfRewards)
            {
                case 1:
                {
                    _listOfActiveItemViews = new RewardPopupItemView[]{item01};
                    break;
                }
                case 2:
                {
                    _listOfActiveItemViews = new RewardPopupItemView[]{item01, item02};
                    break;
                }
                case 3:
                {
                    _listOfActiveItemViews = new RewardPopupItemView[]{item01, item02, item03};
                    break;
                }
                default:
                {break;}
            }
           
        }

        /// <summary>
        /// The index comes from the mediator's counter, running from 0 to count minus 1, which
        /// matches the slots chosen in setActiveItemViews.
        /// </summary>
        public void addRewardItem(string currency, string count, int index)
        {
            _listOfActiveItemViews[index].init(currency, count);
        }

        public void setupCreditAnimations()
        {
            foreach(RewardPopupItemView itemView in _listOfActiveItemViews)
            {
                itemView.setupCreditAnimations();
            }
        }

        public void showCredit()
        {
            foreach(RewardPopupItemView itemView in _listOfActiveItemViews)
            {
                itemView.showCredit();
            }
        }
    }
}
