/*
 * When the flag collision.memscore is set, places the attached GUITexture at a size and offset
 * given as fractions of the screen and shows it. Start chooses the four divisors from the screen
 * resolution, and Update applies them every frame.
 */
using System;

[Serializable]
public class ResponsivePanel : UnityEngine.MonoBehaviour
{
    public float val;
    public float valh;
    public float svalv;
    public float svalh;
    UnityEngine.GUITexture myGUITexture;
    public void Start()
    {
        myGUITexture = gameObject.GetComponent<UnityEngine.GUITexture>();

        if (UnityEngine.Screen.width <= 480) // Iphones & Ipods Touch 
        {
            // The inset is x = W/val, y = H − H/valh, width W/svalv and height H/svalh; at 480×320
            // this gives about (137, −137, 163, 183).
            val = 3.5f;
            valh = 0.7f;
            svalv = 2.94f;
            svalh = 1.75f;
        }
        else if (UnityEngine.Screen.width == 960 && UnityEngine.Screen.height == 640) // Iphone 4 & 4S
        {
            val = 3.16f;
            valh = 0.7f;
            svalv = 3.27f;
            svalh = 1.69f;
        } 
        else if (UnityEngine.Screen.width > 1135 && UnityEngine.Screen.width < 1138) // Samsung Galaxy S3 
        {
            val = 3.16f;
            valh = 0.7f;
            svalv = 3.6f;
            svalh = 1.69f;
        } 
        else // If Undefined
        {
            // Other resolutions reuse the divisors of the first branch.
            val = 3.5f;
            valh = 0.7f;
            svalv = 2.94f;
            svalh = 1.75f;
        }
       }
  
  	// Update is called once per frame
    public void Update()
    {
        if (collision.memscore)
        {
            // Recomputed every frame while the flag holds; nothing here hides the texture again.
            myGUITexture.pixelInset = new UnityEngine.Rect(UnityEngine.Screen.width / val, UnityEngine.Screen.height - (UnityEngine.Screen.height / valh), UnityEngine.Screen.width / svalv, UnityEngine.Screen.height / svalh);
            myGUITexture.enabled = true;
        }
    }

}
