/*
 * Flies this object to target1, then to target2, and destroys it there; leg holds the stage,
 * starting at 1 in Start and moving to 2 and then 3.
 */
using UnityEngine;

public class HeliCopterMovement : MonoBehaviour
{
    private float leg;

    public Transform target1;
	public Transform target2;
	
	
	public float moveSpeed =1;
    private float rotationSpeed =0.5f;


   
    void Start ()
	{
        leg =1;
        
    }
    void Update()
    {
        if (leg == 1)
        {

            float distance = (target1.position - transform.position).magnitude;
            if (distance > 1)
            {
                Vector3 direction = target1.position - transform.position;
                transform.LookAt(target1);
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                transform.position += transform.forward * moveSpeed * Time.deltaTime;

            }
            // A target counts as reached once it is under 1 unit away, and the stage advances on
            // that frame.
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
                // Without stage 1's LookAt, the heading turns gradually here: each frame Slerps
                // 0.5 × deltaTime of the way, about 0.008 at 60 fps, while the object moves along
                // its current forward axis.
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                transform.position += transform.forward * moveSpeed * Time.deltaTime;

            }
            if (distance2 < 1)
            {
                Destroy(gameObject);
                leg = 3;

            }

        }

    }
  
}
