/*
 * When the object named Radeau enters this trigger, barque_controller.script is cleared and
 * apparait is shown. Leaving also shows it, so only Start ever hides it. Pressing B makes this
 * collider a trigger.
 */
using UnityEngine;

public class Collision_boite : MonoBehaviour
{
    public GUITexture apparait;
    void Start ()
    {
        apparait.enabled = false;
    }    
    
    void OnTriggerEnter (Collider other)
    {
    if (other.gameObject.name == "Radeau"){
    barque_controller.script =false;	
    apparait.enabled = true;
    }
    }
    
    void OnTriggerExit (Collider other)
    {
     if (other.gameObject.name == "Radeau")
     apparait.enabled = true;
    }
   
     void Update() 
    {
		if (Input.GetKeyDown (KeyCode.B))
        GetComponent<Collider>().isTrigger = true;
    }
}
