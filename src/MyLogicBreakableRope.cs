/*
 * Flags a break of Rope1 and, on the next GUI pass, hides limk1, shows level_fail and freezes
 * time, just once.
 */
using UnityEngine;

public class MyLogicBreakableRope : MonoBehaviour {
    public GameObject level_fail;
    public GameObject limk1;
    public bool bBroken1;
    public UltimateRope Rope1;
    public bool chk = true;

    // Use this for initialization
    void Start() {
        bBroken1 = false;
        chk = true;
    }

    void OnGUI() {
        LogicGlobal.GlobalGUI();
        Color oldColor = GUI.color;

        GUI.color = new Color(255, 0, 0);

        // Clearing chk keeps this failure step from repeating on later GUI passes.
        if (bBroken1 && chk) {
            limk1.SetActive(false);
            level_fail.SetActive(true);
            chk = false;
            Time.timeScale = 0;
        }

        GUI.color = oldColor;
    }

    void OnRopeBreak(UltimateRope.RopeBreakEventInfo breakInfo) {
        // Breaks of any other rope are ignored.
        if (breakInfo.rope == Rope1) {
            bBroken1 = true;
        }
    }
}
