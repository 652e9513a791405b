// Stand-in for the HUD text asset (bl_HUDText, bl_Guidance): nothing is drawn, so a new text is
// printed with the object it floats over, where that is, and the way it drifts.
using System;
using UnityEngine;

public enum bl_Guidance { LeftUp }

public class bl_HUDText : MonoBehaviour
{
	public void NewText(string text, Transform trans, bl_Guidance guidance)
	{
		Console.WriteLine("HUD: " + text + " over " + trans.name + " at " + trans.position + ", drifting " + guidance);
	}
}
