/*
 * Holds the rider's paint options for body and helmet, each with its own material, texture list
 * and index of the current choice.
 */
using UnityEngine;

public class PlayerGUIDetails : MonoBehaviour {

    public Material bodyMaterial;
    public Material helmetMaterial;
    
    public CustomizeTexture[] bodyTextures;
    public CustomizeTexture[] helmetTextures;

    [HideInInspector]
    public int  currentBodyTexture;
     [HideInInspector]
    public int  currentHelmetTexture;

    /// <summary>
    /// A single choice holds its texture, menu sprite, price and bought flag.
    /// </summary>
    [System.Serializable]
    public class CustomizeTexture 
    {
	    public Texture bodyTexture;
	    public Sprite guiTexture;
	    public int  price;
        public bool  bought;
    }
}
