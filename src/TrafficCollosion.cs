/*
 * Scores a traffic hit when an object tagged tagToCheck collides with this object while the player
 * moves faster than 50. Start finds the Player-tagged object and the HUD object named HUDText, and
 * uses the player's isQuad to keep only the matching CarControl or BikeControl. A hit adds 100 to
 * the shared traffic score, counts it, and shows +100 beside the player.
 */
using UnityEngine;

public class TrafficCollosion : MonoBehaviour
{
    private bl_HUDText HudText;

    public string tagToCheck = "Player";
    private GameObject player;
    private bool isQuadtemp;
    private CarControl Csrt;
    private BikeControl Bsrt;

    // Use this for initialization
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        HudText = GameObject.Find("HUDText").GetComponent<bl_HUDText>();
        isQuadtemp = player.GetComponent<MotorbikeGUIDetails>().isQuad;
        // Only one control reference is kept and the other is nulled; the null checks below skip
        // scoring if that component is absent.
        if (isQuadtemp)
        {
            Csrt = player.GetComponent<CarControl>();
            Bsrt = null;
        }
        else
        {
            Bsrt = player.GetComponent<BikeControl>();
            Csrt = null;
        }

    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.tag == tagToCheck)
        {
            if (isQuadtemp)
            {
                // Speed must exceed 50, so a speed of exactly 50 scores nothing.
                if ((Csrt != null) && (Csrt.speed > 50))
                {
                    GameManager.trafficScore += 100;
                    GameManager.TrafficHitCount++;
                    HudText.NewText("+100", player.transform, bl_Guidance.LeftUp);
                }
            }
            else
                if ((Bsrt != null) && (Bsrt.speed > 50))
                {
                    GameManager.trafficScore += 100;
                    GameManager.TrafficHitCount++;
                    HudText.NewText("+100", player.transform, bl_Guidance.LeftUp);
                }
        }
    }
}
