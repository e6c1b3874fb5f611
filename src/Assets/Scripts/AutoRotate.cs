/*
 * Spins the object every frame by a random Euler-angle rate of length 50 per second, chosen once
 * in Start.
 */
using UnityEngine;

public class AutoRotate : MonoBehaviour
{
    private Vector3 rotation;

    private void Start()
    {
        this.rotation = Random.onUnitSphere * 50f;
    }

    private void Update()
    {
        this.transform.Rotate(this.rotation * Time.deltaTime);
    }
}
