using UnityEngine;

// One row of a dataTable: its cells by kind.
public struct tableRow
{
	public Texture2D[] textures;
	public float[] floatdata;
	public int[] intdata;
	public string[] stringdata;
}
