/// <summary>
/// Before each cull, rebuilds the camera projection so its near plane lies along a horizontal plane
/// through the plane transform's position, clipping geometry on one side.
/// </summary>
[System.Serializable]
public class ObliqueNear : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform plane;

	public UnityEngine.Matrix4x4 CalculateObliqueMatrix(UnityEngine.Matrix4x4 projection, UnityEngine.Vector4 clipPlane)
	{
		// q is the frustum corner opposite the clip plane, found by unprojecting the plane's sign
		// corner.
		UnityEngine.Vector4 q = projection.inverse * new UnityEngine.Vector4(UnityEngine.Mathf.Sign(clipPlane.x), UnityEngine.Mathf.Sign(clipPlane.y), 1.0f, 1.0f);
		UnityEngine.Vector4 c = clipPlane * (2.0f / (UnityEngine.Vector4.Dot(clipPlane, q)));
		// Unity's indexer is column-major, so indices 2, 6, 10 and 14 form row 2, and this sets
		// row 2 to c minus row 3.
		projection[2] = c.x - projection[3];
		projection[6] = c.y - projection[7];
		projection[10] = c.z - projection[11];
		projection[14] = c.w - projection[15];
		return projection;
	}

	public void OnPreCull()
	{
		// Reset first so the oblique matrix is never built on top of last frame's altered one.
		this.camera.ResetProjectionMatrix();
		UnityEngine.Matrix4x4 camproj = this.camera.projectionMatrix;
		UnityEngine.Matrix4x4 camview = this.camera.worldToCameraMatrix;
		UnityEngine.Vector3 pos = camview.MultiplyPoint(plane.position);
		UnityEngine.Vector3 normal = camview.MultiplyVector(-UnityEngine.Vector3.up);
		normal.Normalize();
		UnityEngine.Vector4 clipPlane = normal;
		// Setting w to -n·p makes the plane pass through the plane transform's position.
		clipPlane.w = -UnityEngine.Vector3.Dot(normal, pos);
		this.camera.projectionMatrix = CalculateObliqueMatrix(camproj, clipPlane);
	}
}
