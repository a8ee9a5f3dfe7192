using UnityEngine;

/// <summary>
/// Moves the object round an ellipse about its parent's position, taken by SetEllipseCenter.
/// </summary>
public class EllipseRotation : MonoBehaviour
{
    public float radiusX = 1f;
    public float radiusY = 0.5f;
    public float speed = 2f; // radians per second

    private Vector3 center;
    private float angle;

    // The parent's position (the thumbnail the highlight was just parented to) becomes the centre.
    public void SetEllipseCenter()
    {
        center = transform.parent.position;
        angle = 0f;
    }

    void Update()
    {
        angle += speed * Time.deltaTime;
        transform.position = center + new Vector3(Mathf.Cos(angle) * radiusX, Mathf.Sin(angle) * radiusY, 0f);
    }
}
