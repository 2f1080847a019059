using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using System;

/// <summary>
/// Offers a rewarded video roughly every 10s after enabling. Watching it grants 4 diamonds.
/// </summary>
public class PanelAD : MonoBehaviour
{
    //Test devices
    public const string TestDeviceId = "YOUR_TEST_DEVICE_ID";

    //AD id
    public const string AppId = "YOUR_ADMOB_APP_ID";
    public const string RewardedAdId = "YOUR_REWARDED_AD_UNIT_ID";
    
    private RewardBasedVideoAd rewardBasedVideoAd;
    private Animator mAnimator;

    private void Awake()
    {
        mAnimator = GetComponent<Animator>();
    }

    /// <summary>
    /// RewardBasedVideoAd.Instance is shared. Handlers added here are removed in OnDisable, so
    /// re-enabling never subscribes twice.
    /// </summary>
    private void OnEnable()
    {
        //Initialize AD system
        MobileAds.Initialize(AppId);
        rewardBasedVideoAd = RewardBasedVideoAd.Instance;

        //Assign event listeners
        rewardBasedVideoAd.OnAdLoaded += RewardBasedVideoAd_OnAdLoaded;
        rewardBasedVideoAd.OnAdClosed += RewardBasedVideoAd_OnAdClosed;
        rewardBasedVideoAd.OnAdFailedToLoad += RewardBasedVideoAd_OnAdFailedToLoad;
        rewardBasedVideoAd.OnAdRewarded += RewardBasedVideoAd_OnAdRewarded;

        //start
        StartAdCoroutine();
    }

    private void OnDisable()
    {
        StopAllCoroutines();

        // Already cleaned up: OnDestroy after OnDisable must not unsubscribe a second time.
        if (rewardBasedVideoAd == null)
            return;

        //Remove event listeners
        rewardBasedVideoAd.OnAdLoaded -= RewardBasedVideoAd_OnAdLoaded;
        rewardBasedVideoAd.OnAdClosed -= RewardBasedVideoAd_OnAdClosed;
        rewardBasedVideoAd.OnAdFailedToLoad -= RewardBasedVideoAd_OnAdFailedToLoad;
        rewardBasedVideoAd.OnAdRewarded -= RewardBasedVideoAd_OnAdRewarded;
        // Nulled so the check above skips a repeat cleanup.
        rewardBasedVideoAd = null;
    }

    private void OnDestroy()
    {
        OnDisable();
    }

    #region Ad functions

    private void StartAdCoroutine()
    {
        // Only one timer may run. Each event restarts it from 10s.
        StopAllCoroutines();
        StartCoroutine(StartAdTimer());
    }

    //Called when an ad request has successfully loaded
    private void RewardBasedVideoAd_OnAdLoaded(object sender, EventArgs e)
    {
        //show AD
        mAnimator.Play("ShowAD");
    }

    //Called when the player should be rewarded for watching an ad
    private void RewardBasedVideoAd_OnAdRewarded(object sender, Reward e)
    {
        //hide AD
        mAnimator.Play("HideAD");
        //hide question
        ManagerUI.GetPanel<PanelQuestion>().Hide();

        // The 4 passed to the reward text matches the diamonds granted in DiamondReward.
        ManagerUI.GetPanel<PanelInfo>().Set(Language.GetString(TranslateState.AdReward, 4), null, null, true, null, new RectOffset(0, 0, 46, 115), 25);
        ManagerUI.GetPanel<PanelInfo>().Show();

        DiamondReward();

        StartAdCoroutine();
    }

    //Called when an ad request failed to load
    private void RewardBasedVideoAd_OnAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
    {
        // A failed load tries again after the next 10s wait.
        StartAdCoroutine();
    }

    //Called when the ad is closed
    private void RewardBasedVideoAd_OnAdClosed(object sender, EventArgs e)
    {
        //hide AD
        mAnimator.Play("HideAD");
        //hide question
        ManagerUI.GetPanel<PanelQuestion>().Hide();

        StartAdCoroutine();
    }

    #endregion

    private IEnumerator StartAdTimer()
    {
        // If the ad is already loaded, the button is shown right away; otherwise a load starts,
        // and OnAdLoaded shows it.
        yield return new WaitForSeconds(10);

        if (rewardBasedVideoAd.IsLoaded() == false)
        {
            //Create request to show AD
            AdRequest request = new AdRequest.Builder().Build();

            //Test devices
            request.TestDevices.Add(TestDeviceId);

            //Load AD
            rewardBasedVideoAd.LoadAd(request, RewardedAdId);
        }
        else
        {
            //show AD
            mAnimator.Play("ShowAD");
        }
    }

    private void ShowAd()
    {
        // No ad prompt while the tutorial runs.
        if (Tutorial.Instance.IsActive)
            return;

        ManagerUI.GetPanel<PanelQuestion>().Set(Language.GetString(TranslateState.AdQuestion), onYes, ManagerUI.GetPanel<PanelQuestion>().Hide, null);
        ManagerUI.GetPanel<PanelQuestion>().Show();
    }

    private void onYes()
    {
        //Watch AD for reward
        rewardBasedVideoAd.Show();
    }

    private void DiamondReward()
    {
        Player.AddDiamond(4);
    }

    public void onClick()
    {
        ShowAd();
    }
}
