/*
 * Turns this object's GUIText red at start when displayWarningText is set in the inspector.
 */
using UnityEngine;

public class NoAdsInUnityEditorWarningLogic : MonoBehaviour {

    public bool displayWarningText = false;

    void Awake () {

    }

    // Use this for initialization
    void Start ()
    {
        if (this.displayWarningText)
        {
            this.gameObject.GetComponent<GUIText>().color = Color.red;
        }
    }
	
	void Update () {
	
	}
}
