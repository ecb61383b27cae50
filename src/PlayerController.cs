/*
 * Moves the object each frame by translating its transform from two configurable input axes, and
 * snaps its yaw whenever an axis is nonzero. Update reads both axes and routes them through
 * applyInput to Right and then Left.
 */
using UnityEngine;

public class playercontroller : MonoBehaviour
{

    public float speed;
    private Rigidbody rb;
    public string rightInputAxis = "Horizontal" ;
    public string leftInputAxis = "Vertical";

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }



    // Update is called once per frame
    void Update()
    {
        float rightInput = Input.GetAxis(rightInputAxis);
        float leftInput = Input.GetAxis(leftInputAxis);
        applyInput(rightInput, leftInput);
    }

    void applyInput(float rightInput, float leftInput){
        Right(rightInput);
        Left(leftInput);
    }
    public void Right(float input){
        // Translate works in local space, so yaw 90 points forward along world +X; input 0.5 with
        // speed 2 moves 1 unit.
        if (input != 0) transform.eulerAngles = new Vector3(0, 90, 0);
        transform.Translate(Vector3.forward * input * speed);
    }
    public void Left(float input){
        if (input != 0) transform.eulerAngles = new Vector3(0, 0, 0);
        // At yaw 0, back is world -Z.
        transform.Translate(Vector3.back * input * speed);
    }
    public void Front(float input){
        transform.Translate(Vector3.forward * input * speed);
        transform.eulerAngles = new Vector3(0, 360, 0);
    }
    public void Back(float input){
        transform.Translate(Vector3.back * input * speed);
        transform.eulerAngles = new Vector3(0, 180, 0);
    }
}
