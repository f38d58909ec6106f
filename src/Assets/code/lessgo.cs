/*
 * Each physics step, moves the object by speed along the unit-length direction; a zero direction
 * leaves it still.
 */
using UnityEngine;

public class lessgo : MonoBehaviour
{
    public Vector2 direction;
    public float speed;
    void Start () {
    }

    void FixedUpdate () {
        transform.Translate(direction.normalized * speed);
    }
}
