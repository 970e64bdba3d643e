/// <summary>
/// Holds a two-dimensional min and max pair, both zero when constructed.
/// </summary>
[System.Serializable]
public class Boundary
{
	public UnityEngine.Vector2 min;

	public UnityEngine.Vector2 max;

	public Boundary()
	{
		this.min = UnityEngine.Vector2.zero;
		this.max = UnityEngine.Vector2.zero;
	}
}
