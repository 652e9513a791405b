/*
 * Pays a one-time reward of 5000 funds and 5000 all-time score for opening each of five links, and
 * greys out each button whose reward has been claimed. Claims are remembered as PlayerPrefs flags
 * set to 1, and CheckRewards reads them on Start and after every claim. The rate flag shares its
 * key with RateDialog, so rating in either place disables this button.
 */
using UnityEngine;
using UnityEngine.UI;
using SIS;

public class RewardItems : MonoBehaviour
{
    public Button Button_Facebook;
    public Button Button_Developer;
    public Button Button_Youtube;
    public Button Button_Twitter;
    public Button Button_Rate;
    public Button Button_Watch;

    public string FacebookLink = "https://www.facebook.com/examplestudio/";
    public string DeveloperSiteLink = "https://play.google.com/store/apps/dev?id=DEVELOPER_ID";
    public string YoutubeLink = "https://www.youtube.com/channel/CHANNEL_ID";
    public string TwitterLink = "https://twitter.com/ExampleStudio";
    /// <summary>
    /// This value is appended to the store URL as the package id.
    /// </summary>
    public string RateLink = "package name";

    private string PP_Facebook = "facebook";
    private string PP_Developer = "developer";
    private string PP_Youtube = "youtube";
    private string PP_Twitter = "twitter";
    private string PP_Rate = "RateDialog";

    private void Start()
    {
        CheckRewards();
    }

    private void SetAllTimeScore(int addScore)
    {
        int allready = PlayerPrefs.GetInt("AllTimeScore", 0);
        PlayerPrefs.SetInt("AllTimeScore", addScore + allready);
    }
    /// <summary>
    /// A flag of exactly 1 disables a button; a missing key or any other value leaves it clickable.
    /// </summary>
    private void CheckRewards()
    {
        if (PlayerPrefs.GetInt(PP_Facebook, 0) == 1)
            Button_Facebook.interactable = false;
        else
            Button_Facebook.interactable = true;

        if (PlayerPrefs.GetInt(PP_Developer, 0) == 1)
            Button_Developer.interactable = false;
        else
            Button_Developer.interactable = true;

        if (PlayerPrefs.GetInt(PP_Youtube, 0) == 1)
            Button_Youtube.interactable = false;
        else
            Button_Youtube.interactable = true;

        if (PlayerPrefs.GetInt(PP_Twitter, 0) == 1)
            Button_Twitter.interactable = false;
        else
            Button_Twitter.interactable = true;

        if (PlayerPrefs.GetInt(PP_Rate, 0) == 1)
            Button_Rate.interactable = false;
        else
            Button_Rate.interactable = true;
    }

    public void Reward_Facebook()
    {
        Application.OpenURL(FacebookLink);
        // The flag is written before CheckRewards, so the button is disabled in the same call and
        // cannot be claimed again through the UI.
        PlayerPrefs.SetInt(PP_Facebook, 1);
        CheckRewards();
		DBManager.IncreaseFunds ("MyMoney", 5000);
		SetAllTimeScore(5000);
    }
    public void Reward_Developer_Site()
    {
        Application.OpenURL(DeveloperSiteLink);
        PlayerPrefs.SetInt(PP_Developer, 1);
        CheckRewards();
		DBManager.IncreaseFunds ("MyMoney", 5000);
		SetAllTimeScore(5000);
    }
    public void Reward_Youtube()
    {
        Application.OpenURL(YoutubeLink);
        PlayerPrefs.SetInt(PP_Youtube, 1);
        CheckRewards();
		DBManager.IncreaseFunds ("MyMoney", 5000);
		SetAllTimeScore(5000);
    }
    public void Reward_Twitter()
    {
        Application.OpenURL(TwitterLink);
        PlayerPrefs.SetInt(PP_Twitter, 1);
        CheckRewards();
		DBManager.IncreaseFunds ("MyMoney", 5000);
		SetAllTimeScore(5000);
    }
    public void Reward_Rate()
    {
        Application.OpenURL("market://details?id=" + RateLink);
        PlayerPrefs.SetInt(PP_Rate, 1);
        CheckRewards();
		DBManager.IncreaseFunds ("MyMoney", 5000);
		SetAllTimeScore(5000);
    }

    /// <summary>
    /// Erases every PlayerPrefs key, not only these flags, then makes all five buttons clickable
    /// again.
    /// </summary>
    public void DeleteALL()
    {
        PlayerPrefs.DeleteAll();
        CheckRewards();
    }
}
