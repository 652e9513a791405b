/*
 * Holds one vehicle's shop details (name, price, stats, paint options and upgrade levels) and
 * applies upgrades to its driving settings. isQuad decides whether each upgrade writes to the
 * CarControl or to the BikeControl on the same object. Each upgrade level starts at 1 and stops at
 * 5.
 */
using UnityEngine;

public class MotorbikeGUIDetails : MonoBehaviour {
    public bool isQuad;
    public GameObject motorbikePrefab;

    [HideInInspector]
    public bool Bought;

    public Material bodymaterial;
    public CustomizeTexture[] bodytextures;

    [HideInInspector]
    public int  currentTexture;

    public string Name = "Motorbike";
    public int price = 10000;
    public int handling = 30;
    public int power  = 30;
    public int  braking  = 30;

    public int  MAXhandling  = 30;
    public int  MAXpower  = 30;
    public int  MAXbraking  = 30;
    public int  MINhandling  = 30;
    public int  MINpower  = 30;
    public int  MINbraking  = 30;

    [HideInInspector]
    public int  BrakingLevel  = 1;
   [HideInInspector]
    public int  HandlingLevel  = 1;
   [HideInInspector]
    public int  PowerLevel  =1;

    public int  Upgrade1  = 1000;
    public int  Upgrade2  = 2000;
    public int  Upgrade3  = 3000;
    public int  Upgrade4  = 4000;

    /// <summary>
    /// A paint choice holds the texture put on the body, its menu sprite, its price and whether it
    /// has been bought.
    /// </summary>
    [System.Serializable]
    public class CustomizeTexture 
    {
	    public Texture bodyTexture;
	    public Sprite guiTexture;
	    public int price;
        public bool  bought;
    }

    /// <summary>
    /// Each call adds the new level to power. From the default level 1, four calls add 2+3+4+5 =
    /// 14; at level 5 a call changes nothing.
    /// </summary>
    public void  PowerUpgradeLevel ()
    {
        PowerLevel++;
        if(PowerLevel > 5){PowerLevel = 5; return;}
        if(isQuad)
	        GetComponent<CarControl>().carSetting.carPower += PowerLevel*1;
        else
            GetComponent<BikeControl>().bikeSetting.bikePower += PowerLevel*1;
    }

    /// <summary>
    /// Adds ten times the new level to brake power, so four calls from level 1 add 20+30+40+50 =
    /// 140. At level 5 the counter is raised, reset to 5 and nothing is added.
    /// </summary>
    public void  BrakingUpgradeLevel ()
    {
        BrakingLevel++;
        if(BrakingLevel > 5){BrakingLevel = 5; return;}
        if(isQuad)
	        GetComponent<CarControl>().carSetting.brakePower += BrakingLevel*10;
        else
            GetComponent<BikeControl>().bikeSetting.brakePower += BrakingLevel*10;
    }

    /// <summary>
    /// Adds half the new level to the maximum steer angle, so four calls from level 1 add
    /// 1+1.5+2+2.5 = 7.
    /// </summary>
    public void  HandlingUpgradeLevel ()
    {
        HandlingLevel++;
        if(HandlingLevel > 5){HandlingLevel = 5; return;}
        if (isQuad)
            GetComponent<CarControl>().carSetting.maxSteerAngle += HandlingLevel * 0.5f;
        else
            GetComponent<BikeControl>().bikeSetting.maxSteerAngle += HandlingLevel * 0.5f;
    }

    void Start ()
    {
    
	
    }

    void Update ()
    {
    }
}
