/*
 * Forwards each 2D collision on this object to its assigned SoftController.
 */
using UnityEngine;

public class SoftCollision : MonoBehaviour {

    public SoftController sc;

    void OnCollisionEnter2D(Collision2D collision) 
    {
        sc.OnCollision(collision);
    }
}
