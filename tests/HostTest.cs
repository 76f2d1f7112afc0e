using UnityEngine;
using Xunit;

// The engine stand-in is global state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and plays the host's part itself.
public abstract class HostTest
{
	protected HostTest() { Host.Reset(); }

	protected static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
	{
		return Round.Make(name, tag).AddComponent<T>();
	}

	// A tap on the object: a click through the main camera held in front of it, then one frame.
	protected static GameObject Tap(GameObject button)
	{
		if (!button.GetComponent<BoxCollider>()) button.AddComponent<BoxCollider>();
		var camera = Camera.main ?? Add<Camera>("Camera", "MainCamera");
		camera.transform.position = button.transform.position + new Vector3(0, 0, -10);
		Input.mouseDown = true;
		Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
		Host.Frame(0.1f);
		return button;
	}

	static int buttons;

	// A new button, beside the others, tapped once.
	protected static GameObject Tap<T>(string name) where T : MonoBehaviour, new()
	{
		var button = Add<T>(name).gameObject;
		button.transform.position = new Vector3(2 * ++buttons, 0, 0);
		return Tap(button);
	}
}
