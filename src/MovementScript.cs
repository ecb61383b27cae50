/*
 * Pushes a Rigidbody across the XZ plane with force from the two input axes on every physics step.
 */
using UnityEngine;

public class movementscript : MonoBehaviour
{
    public float speed;
    private Rigidbody rb;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        float movehorizontal = Input.GetAxis ("Horizontal");
        float movevertical = Input.GetAxis ("Vertical");
        Vector3 movement = new Vector3 (movehorizontal, 0.0f, movevertical);
        // The force adds up over steps, so speed acts like acceleration.
        rb.AddForce(movement * speed);
    }

}
