/*
 * Shows or hides a rate prompt on load, keeping a launch count and a choice state in PlayerPrefs.
 * RateDialog holds 0 until a button sets 1 (rated), 2 (declined) or 3 (remind later), and
 * RateNumber counts Awake calls. Rating opens the store page and credits 5000 to funds and to the
 * all-time score.
 */
using UnityEngine;
using SIS;

public class RateDialog : MonoBehaviour
{
    public string packageName;
    public string developerName;

    /// <summary>
    /// Adds to the stored all-time score; a missing key counts as 0.
    /// </summary>
    private void SetAllTimeScore(int addScore)
    {
        int allready = PlayerPrefs.GetInt("AllTimeScore", 0);
        PlayerPrefs.SetInt("AllTimeScore", addScore + allready);
    }

    void Awake()
    {
        int rateNumber = PlayerPrefs.GetInt("RateNumber", 0);
        this.gameObject.SetActive(false);
        // The test reads the count before this launch's increment. The first launch stores 1 and
        // stays hidden; the second sees 1 with state 0 and shows.
        if (PlayerPrefs.GetInt("RateNumber", 0) >= 1 && PlayerPrefs.GetInt("RateDialog", 0) == 0)
            this.gameObject.SetActive(true);
        rateNumber++;
        PlayerPrefs.SetInt("RateNumber", rateNumber);

        if (packageName != null)
            PlayerPrefs.SetString("packagename", packageName);
        else
            PlayerPrefs.SetString("packagename", " ");

        if (developerName != null)
            PlayerPrefs.SetString("developername", developerName);
        else
            PlayerPrefs.SetString("developername", " ");

        // Once rated, the dialog stays hidden on every later launch.
        if (PlayerPrefs.GetInt("RateDialog", 0) == 1) this.gameObject.SetActive(false);

        // After a decline the dialog returns once the count reaches 10, and the count restarts at
        // 1.
        if (PlayerPrefs.GetInt("RateNumber", 0) >= 10 && PlayerPrefs.GetInt("RateDialog", 0) != 1 &&
            PlayerPrefs.GetInt("RateDialog", 0) == 2)
        {
            this.gameObject.SetActive(true);
            PlayerPrefs.SetInt("RateNumber", 1);
            PlayerPrefs.SetInt("RateDialog", 0);
        }

        // After remind later it returns once the count reaches 4.
        if (PlayerPrefs.GetInt("RateNumber", 0) >= 4 && PlayerPrefs.GetInt("RateDialog", 0) != 1 &&
            PlayerPrefs.GetInt("RateDialog", 0) == 3)
        {
            this.gameObject.SetActive(true);
            PlayerPrefs.SetInt("RateNumber", 1);
            PlayerPrefs.SetInt("RateDialog", 0);
        }
    }

    public void ClickYes()
    {
        // State 1 also disables the rate reward button in RewardItems, which reads the same key.
        PlayerPrefs.SetInt("RateDialog", 1);
        Application.OpenURL("market://details?id=" + packageName);
        this.gameObject.SetActive(false);
		DBManager.IncreaseFunds("MyMoney", 5000);
		SetAllTimeScore(5000);
    }

    public void ClickNo()
    {
        this.gameObject.SetActive(false);
        PlayerPrefs.SetInt("RateDialog", 2);
    }

    public void ClickRemindMeLater()
    {
        this.gameObject.SetActive(false);
        PlayerPrefs.SetInt("RateDialog", 3);
    }
}
