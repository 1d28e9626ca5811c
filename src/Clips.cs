using UnityEngine;

/// <summary>
/// One radio style's songs (see music). GetClip gives a random one, or the next one in order.
/// </summary>
[System.Serializable]
public class Clips {

	public AudioClip[] clips = new AudioClip[0];
	private int current = -1;

	public AudioClip GetClip(bool random) {
		if (clips.Length == 0)
			return null;
		current = random ? Random.Range (0, clips.Length) : (current + 1) % clips.Length;
		return clips [current];
	}
}
