/*
 * Holds two counts, pickaxes and swords, as plain public fields.
 */
using UnityEngine;

public class TapManager : MonoBehaviour {

	public int pickAxeAmout, swordAmount;
}
