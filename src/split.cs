// A row count.
public struct split
{
	public int numrows;
}
