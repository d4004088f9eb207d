/*
 * Steers this object around a closed loop of four waypoints, target1 to target4 and back to
 * target1, at moveSpeed units per second. leg holds the current waypoint; a waypoint counts as
 * reached under 1 unit away, and the stage advances on that frame. Headings turn only about the
 * vertical axis.
 */
using UnityEngine;

public class MoveBoats : MonoBehaviour
{

    public float moveSpeed;
    private float rotationSpeed = 7.0f;

    private float leg;

    public Transform target1;
    public Transform target2;
    public Transform target3;
    public Transform target4;


    void Start()
    {
        leg= 1;
    }
    void Update()
    {
        if (leg == 1)
        {

            float distance = (target1.position - transform.position).magnitude;
            if (distance > 1)
            {
                Vector3 direction = target1.position - transform.position;
                direction.y = 0;
                transform.LookAt(target1);

                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                // Motion follows the current forward axis rather than the straight line to the
                // waypoint, so the path curves while the heading catches up.
                transform.position += transform.forward * moveSpeed * Time.deltaTime;

            }
            if (distance < 1)
            {
                leg = 2;
            }
        }
        else if (leg == 2)
        {
            float distance2 = (target2.position - transform.position).magnitude;
            if (distance2 > 1)
            {
                Vector3 direction = target2.position - transform.position;
                // Zeroing y keeps the target rotation level, so the object turns about the
                // vertical axis only; with rotationSpeed 7, each frame closes about 7 × 0.016 ≈
                // 11% of the remaining turn at 60 fps.
                direction.y = 0;
               

                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                transform.position += transform.forward * moveSpeed * Time.deltaTime;

            }
            if (distance2 < 1)
            {
                leg = 3;
            }
        }
       else if (leg == 3)
        {
            float distance3 = (target3.position - transform.position).magnitude;
            if (distance3 > 1)
            {
                Vector3 direction = target3.position - transform.position;
                direction.y = 0;

                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                transform.position += transform.forward * moveSpeed * Time.deltaTime;

            }
            if (distance3 < 1)
            {
                leg = 4;
            }
        
        }
        else if (leg == 4)
        {
            float distance4 = (target4.position - transform.position).magnitude;
            if (distance4 > 1)
            {
                Vector3 direction = target4.position - transform.position;
                direction.y = 0;

                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                transform.position += transform.forward * moveSpeed * Time.deltaTime;

            }
            if (distance4 < 1)
            {
                // Returning to stage 1 repeats the loop; nothing in this script destroys the
                // object.
                leg = 1;
            }
        }
    }
}
