using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using Soomla.Store;

public class CenaAdsManagerScript : IAdMobAd
{

    public string androidAdMobKey = "YOUR_ADMOB_REWARDED_AD_UNIT_ID";
    public string iosAdMobKey = "";

    public GameObject btWatchNext;
    public GameObject btCancel;
    public GameObject txtWatched;
    public GameObject txtQtdWatched;
    public GameObject txtLoading;
    public GameObject txtWon;

    private RewardBasedVideoAd rewardBasedVideo;
    private bool isFirst = true;
    private bool isLoadingAd = false;

    public GameObject loadingObj;
    private double amount = 0;
    private string type = "";
    private int watchedVideos = 0;

    public RecursiveTextUpdaterScript videosToWinText;
    private bool wonPrize = false;
    private bool test = false;

    public override void show()
    {
        Debug.Log("AdMobRewardedScript show()");
        doViewVideo();
    }

    private void OnDisable()
    {
        if (rewardBasedVideo == null)
            rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdLoaded -= HandleOnAdLoaded;
        rewardBasedVideo.OnAdFailedToLoad -= HandleOnAdFailed;
        rewardBasedVideo.OnAdOpening -= HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
        rewardBasedVideo = null;
    }

    private void OnEnable()
    {
        if(rewardBasedVideo == null)
        {
            rewardBasedVideo = RewardBasedVideoAd.Instance;
            rewardBasedVideo.OnAdLoaded += HandleOnAdLoaded;
            rewardBasedVideo.OnAdFailedToLoad += HandleOnAdFailed;
            rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        }
    }

    void HandleRewardBasedVideoOpened(object sender, EventArgs e)
    {
        Time.timeScale = 0;
    }

    private void setUILoading(bool ld)
    {
        txtLoading.SetActive(ld);
        txtWatched.SetActive(!ld);
        Debug.Log("txtQtdWatched = "+txtQtdWatched);
        txtQtdWatched.GetComponent<Text>().text = "" + watchedVideos; 
        btWatchNext.GetComponent<Image>().color = new Color(btWatchNext.GetComponent<Image>().color.r, btWatchNext.GetComponent<Image>().color.g, btWatchNext.GetComponent<Image>().color.b, (ld)?0.3f:1);
        btWatchNext.GetComponent<BoxCollider>().isTrigger = !ld;
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        type = args.Type;
        amount = args.Amount;
        watchedVideos++;
        Debug.Log("Ganhou " + amount+"x "+type);
        Debug.Log("VIU "+ watchedVideos+" VIDEOS");

        isLoadingAd = false;
    }

    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        try
        {
            Debug.Log("HandleOnAdLoaded event received.");

            loadingObj.SetActive(false);

            isLoadingAd = false;
            if (isFirst)
            {
                isFirst = false;
                show();
            }
            setUILoading(isLoadingAd);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    public void HandleOnAdFailed(object sender, EventArgs args)
    {
        Debug.Log("HandleOnAdFailed event received.");
        if (args.GetType() == typeof(AdFailedToLoadEventArgs))
        {
            Debug.Log("Erro ao carregar video do admob: " + ((AdFailedToLoadEventArgs)args).Message);
            SceneManager.LoadScene("cenaDesafios");
        }

        isLoadingAd = false;
    }

    private void HandleRewardBasedVideoClosed(object sender, EventArgs e)
    {
        Time.timeScale = 1;
        Debug.Log("HandleRewardBasedVideoClosed event received.");
        if(watchedVideos < 3)
        {
            isLoadingAd = true;
            setUILoading(isLoadingAd);
            Debug.Log("Solicitando proximo ad...");
            StartCoroutine(WaitAndRequestAd());
        }else if(!wonPrize)
        {
            Debug.Log("WON PRIZE AFTER WATCHING 3 VIDEOS!");
            isLoadingAd = false;
            setUILoading(isLoadingAd);
            StartCoroutine(doWinPrize());
        }
    }

    private void doViewVideo()
    {
        if (rewardBasedVideo != null)
        {
            rewardBasedVideo.Show();
        }else{
            StartCoroutine(WaitAndRequestAd());
        }
    }

    private IEnumerator doWinPrize()
    {
        wonPrize = true;

        txtLoading.SetActive(false);
        txtWatched.SetActive(false);
        txtWon.SetActive(true);

        yield return new WaitForSeconds(1);

        try{
            StoreInventory.GiveItem(StoreInfo.Currencies[0].ItemId, 30);
        }catch(Exception e){
            Debug.Log("Erro ao dar gemas" + e.ToString());
        }

        StartCoroutine(doReturnDesafios(3));
    }

    public IEnumerator doReturnDesafios(float wait)
    {
        yield return new WaitForSeconds(wait);

        Debug.Log("returning to cenaDesafios");

        SceneManager.LoadScene("cenaDesafios");
    }

    // Use this for initialization
    void Start()
    {
        if (test)
        {
            StartCoroutine(doWinPrize());
        }
        else
        {
            Debug.Log("CenaAdsManager start()");
            setUILoading(isLoadingAd);
            StartCoroutine(WaitAndRequestAd());
        }
    }

    IEnumerator WaitAndRequestAd()
    {
        setUILoading(true);
        yield return new WaitForSeconds(0.5f);
        if (!rewardBasedVideo.IsLoaded())
        {
#if UNITY_IOS
            string adUnitId = iosAdMobKey;
#else
            string adUnitId = androidAdMobKey;
#endif
            // Create an empty ad request.
            AdRequest request = new AdRequest.Builder().Build();

            // Load the rewarded video ad with the request.
            rewardBasedVideo.LoadAd(request, adUnitId);

            isLoadingAd = true;
        }else{
            Debug.Log("Already loaded...");
            loadingObj.SetActive(false);
        }
    }
}
