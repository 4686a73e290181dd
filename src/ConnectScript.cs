/*
 * Hides the system cursor and draws cursorImage at the mouse instead while the pause component's
 * val is 1. Once that component's multi is set, it resets score.newScore and loads levelToLoad.
 */
using UnityEngine;


public class ConnectScript: MonoBehaviour

{    
    private pause pauseMenu;
    public string levelToLoad;
    public Texture cursorImage;
    
    void  Awake()
    {
        pauseMenu= GetComponent<pause>();
        Screen.showCursor = false;
    }
   
    void  Start()
    {
    
    }
   
    void  Update()
    {    
    	if (pauseMenu.multi)
        {
        	score.newScore =0;
          Application.LoadLevel(levelToLoad);  
        }
    }    

	void OnGUI()
	{
        if(pauseMenu.val==1)
        {
            Vector3 cursorPos= Input.mousePosition;
            // GUI y runs downward and mouse y runs upward, so y is flipped against Screen.height,
            // which puts the image's top-left corner on the pointer.
            Rect cursorRect=new Rect(cursorPos.x , Screen.height-cursorPos.y, cursorImage.width , cursorImage.height);
            GUI.Label(cursorRect, cursorImage);  
        }
    }
}
