using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsInit : MonoBehaviour
{
    /// <summary>
    /// Public so the identifier can be set in the Inspector.
    /// </summary>
    public string UnityAdsId; 
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void Awake()
    {
        Advertisement.Initialize(UnityAdsId);
    }
}
