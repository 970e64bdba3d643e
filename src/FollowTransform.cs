/// <summary>
/// Each frame, moves this object to the target's position, and also turns it to the target's facing
/// when faceForward is set.
/// </summary>
[System.Serializable]
public class FollowTransform : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform targetTransform;

	public bool faceForward;

	private UnityEngine.Transform thisTransform;

	public void Start()
	{
		// Cached once, so Update depends on Start having run first.
		this.thisTransform = this.transform;
	}

	public void Update()
	{
		this.thisTransform.position = this.targetTransform.position;
		if (this.faceForward)
		{
			this.thisTransform.forward = this.targetTransform.forward;
		}
	}
}
