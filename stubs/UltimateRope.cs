// Stand-in for the rope package (UltimateRope, LogicGlobal). There is no physics here: a link breaks
// when BreakLink is called, and the rope tells eventReceiver through SendMessage, as the package does.
using UnityEngine;

public class UltimateRope : MonoBehaviour {
	public class RopeBreakEventInfo {
		public UltimateRope rope;
	}

	// Who gets this rope's events; set by the scene.
	public GameObject eventReceiver;

	public void BreakLink() {
		RopeBreakEventInfo info = new RopeBreakEventInfo();
		info.rope = this;
		eventReceiver.SendMessage("OnRopeBreak", info);
	}
}

public static class LogicGlobal {
	// The package's shared on-screen GUI; there is no screen here, so it draws nothing.
	public static void GlobalGUI() {
	}
}
