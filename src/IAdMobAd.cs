/*
 * Base class for ad components, which callers display through show.
 */
using UnityEngine;

public abstract class IAdMobAd : MonoBehaviour {

	public abstract void show();

}
