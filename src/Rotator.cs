using UnityEngine;

/// <summary>
/// Turns a trail cube steadily about its own axes.
/// </summary>
public class Rotator : MonoBehaviour
{

    public float speed = 45f;

    public virtual void Update()
    {
        Vector3 angles = transform.localEulerAngles;
        transform.localEulerAngles = new Vector3(angles.x + speed * Time.deltaTime, angles.y + speed * Time.deltaTime, angles.z);
    }
}
