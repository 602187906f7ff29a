using System;
using UnityEngine;

/// <summary>
/// Orbits the main camera around a target as the mouse moves sideways, the turn easing out after
/// the mouse stops.
/// </summary>
public class SmoothMouseOrbit : MonoBehaviour
{

    public Transform target;

    public float distance = 10f;

    public float speed = 2f;

    float angle;

    float velocity;

    public virtual void Update()
    {
        velocity = velocity * 0.9f + Input.GetAxis("Mouse X") * speed;
        angle += velocity * Time.deltaTime;
        Vector3 centre = target.position;
        transform.position = new Vector3(centre.x + distance * (float)Math.Sin(angle), centre.y, centre.z - distance * (float)Math.Cos(angle));
        transform.localEulerAngles = new Vector3(0f, -angle * 57.29578f, 0f);
    }
}
