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
        // Y stays 0.2 even without input: speed 10 pushes (0, 2, 0) each step.
        Vector3 movement = new Vector3 (movehorizontal, 0.2f, movevertical);
        rb.AddForce(movement * speed);
    }

}
