using UnityEngine;

// A list of wagers and its scroll state.
public struct wagerTable
{
	public Rect TotConentRect;
	public Vector2 ScrollViewVector;
	public int numWagers;
	public wagerData[] wagers;
}
