/*
 * Loads scene index 1 when its GUITexture is clicked.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class play : MonoBehaviour {
    public void OnMouseDown ()
    {
        Application.LoadLevel (1);
    }
}
