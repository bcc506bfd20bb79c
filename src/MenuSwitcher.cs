using UnityEngine;

/// <summary>
/// Tells the menu how it was reached: fadeLevels is set by a round on its way back, so the menu opens
/// in its tier 1 layout.
/// </summary>
public class MenuSwitcher : MonoBehaviour {

	public static bool fadeLevels;
}
