using UnityEngine;

// A table drawn on screen: header, column widths, rows, scroll state and selection.
public struct dataTable
{
	public Rect totConentRect;
	public Vector2 scrollViewVector;
	public bool miscbool;
	public float miscfloat;
	public float[] headerleftpadding;
	public float[] headerwidths;
	public int numrows;
	public int selectedRow;
	public int selectedRow2;
	public int selectedRow3;
	public string name;
	public string[] header;
	public tableRow[] dataRow;
}
