/*
 * Loads scene index 3 when its GUITexture is clicked.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class play_night : MonoBehaviour {
    public void OnMouseDown ()
    {
        Application.LoadLevel (3);
    }
}
