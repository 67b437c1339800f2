/*
 * Drives the car each frame from the vertical and horizontal input axes, keeping a velocity vector
 * that builds up, decays, is capped and turns toward the car's facing. If the car drops below a
 * height of -3, it respawns at the x/z stored in doorset. The engine sound plays only while that
 * velocity is nonzero.
 */
using UnityEngine;

public class CarController : MonoBehaviour
{
    public float MoveSpeed = 50f;
    public float MaxSpeed = 15f;
    public float Drag = 0.98f;
    public float SteerAngle = 20f;

    public float Traction = 1f;

    private Vector3 MoveForce;
    private AudioSource engine;

    void Start()
    {
        engine = GetComponent<AudioSource>();
    }

    void Update()
    {
        MoveForce += transform.forward * MoveSpeed * Input.GetAxis("Vertical") * Time.deltaTime;
        transform.position += MoveForce * Time.deltaTime;

        float steerInput = Input.GetAxis("Horizontal");

        // Turn rate is multiplied by speed, so a stopped car cannot rotate.
        transform.Rotate(Vector3.up * steerInput * MoveForce.magnitude * SteerAngle * Time.deltaTime);

        MoveForce *= Drag;
        // Caps speed at MaxSpeed, 15 units per second by default.
        MoveForce = Vector3.ClampMagnitude(MoveForce, MaxSpeed);

        Debug.DrawRay(transform.position, MoveForce.normalized * 3);
        Debug.DrawRay(transform.position, transform.forward *3, Color.blue);

        // Blends the travel direction toward the facing by Traction times deltaTime, then restores
        // the speed; a larger Traction means less sliding.
        MoveForce = Vector3.Lerp(MoveForce.normalized, transform.forward, Traction * Time.deltaTime) * MoveForce.magnitude;
        
        if (gameObject.transform.position.y < -3)
        {
            if (Scoreboard.map == 1)
            {
                transform.position = new Vector3(doorset.x,0.01f, doorset.z);
            }
            if (Scoreboard.map == 2)
            {
                transform.position = new Vector3(doorset.x, 0.01f, doorset.z);
            }
            if (Scoreboard.map == 3)
            {
                transform.position = new Vector3(doorset.x, 0.01f, doorset.z);
            }
            if (Scoreboard.map == 4)
            {
                transform.position = new Vector3(doorset.x, 0.01f, doorset.z);
            }
            if (Scoreboard.map == 5)
            {
                transform.position = new Vector3(doorset.x, 0.01f, doorset.z);
            }
            // Clearing the velocity stops the car from carrying its fall speed into the respawn.
            MoveForce = Vector3.zero;

           
        }
        if (MoveForce != Vector3.zero)
        {
            // Checking isPlaying first keeps the clip from restarting every frame.
            if (!engine.isPlaying)
            {
                engine.Play();
            }
        }
        else
        {
            engine.Stop();
        }
    }
}
