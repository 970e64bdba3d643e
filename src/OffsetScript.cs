/// <summary>
/// While MainScript.pause is false, steps offset.x each frame and pushes the offset to the _QOffset
/// property of six materials.
/// </summary>
[System.Serializable]
public class OffsetScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.Vector2 offset;

	public UnityEngine.Material[] mat;

	public float direction;

	public float direction2;

	public float lastoffset;

	public float offsetfrequency;

	public void Start()
	{
		this.direction = 0.1f;
		this.direction2 = 0.1f;
		this.offsetfrequency = 0.025f;
		this.lastoffset = 0;
	}

	public void Update()
	{
		if (!MainScript.pause)
		{
			this.offset.x = this.offset.x + this.direction;
			// At ±10 the step flips sign and becomes 0.2, twice the starting 0.1.
			if (this.offset.x >= 10)
			{
				this.direction = -0.2f;
			}
			if (this.offset.x <= -10)
			{
				this.direction = 0.2f;
			}
			if (this.offset.y >= 10)
			{
				this.direction2 = -0.2f;
			}
			if (this.offset.y <= -10)
			{
				this.direction2 = 0.2f;
			}
			// mat must hold at least six materials.
			this.mat[0].SetVector("_QOffset", this.offset);
			this.mat[1].SetVector("_QOffset", this.offset);
			this.mat[2].SetVector("_QOffset", this.offset);
			this.mat[3].SetVector("_QOffset", this.offset);
			this.mat[4].SetVector("_QOffset", this.offset);
			this.mat[5].SetVector("_QOffset", this.offset);
			// Clamping after the upload means a value such as 10.05 can reach the materials for
			// one frame before it is pulled back to 10.
			this.offset.x = UnityEngine.Mathf.Clamp(this.offset.x, -10, 10);
			this.offset.y = UnityEngine.Mathf.Clamp(this.offset.y, -10, 10);
		}
	}
}
