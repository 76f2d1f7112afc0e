using UnityEngine;

public class PromiseLoading : MonoBehaviour {
    public GameObject timuzlogo;
    public GameObject plystore;
    public TextMesh loadingTxt;
    public Camera thisCam;
    void Awake() {
        loadingTxt.text = "Loading.";
        // iTween calls changeCamColor by name on this object when the 0.2-second fade ends, so
        // renaming that method breaks the callback.
        iTween.FadeTo(plystore, iTween.Hash("a", 0, "time", .2, "delay", 0, "oncomplete", "changeCamColor", "oncompletetarget", this.gameObject));
        iTween.FadeFrom(timuzlogo, iTween.Hash("a", 0, "time", 2, "delay", .2));
        InvokeRepeating("loadingprogress", 1f, .5f);
    }
    void changeCamColor() {
        thisCam.backgroundColor = Color.white;
        loadingTxt.color = Color.black;
    }
    void Update() {
        // Turns 3 degrees every frame, so spin speed depends on frame rate.
        transform.Rotate(Vector3.back * 3);
    }

    void loadingprogress() {
        loadingTxt.text = loadingTxt.text + ".";
        // "Loading." has 8 characters; a fourth dot makes 11 and resets it, so at most three dots
        // show.
        if (loadingTxt.text.Length > 10) {
            loadingTxt.text = "Loading.";
        }
    }
}
