using UnityEngine;

/// <summary>The player's camera-relative controls; pause holds them still.</summary>
public class CameraRelativeControl : MonoBehaviour
{
	static public bool pause;
}
