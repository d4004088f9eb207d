/*
 * Drives a figure the same way as Marine_Parashute: it glides to target1 while turning toward the
 * Player-tagged object, fires raycast shots within 35 units, and removes its Rigidbody and
 * schedules children for destruction on landing or on touching Ground or Water. Hits still lower
 * FPSInputController.health, but no blood prefab is spawned.
 */
using UnityEngine;

public class MenuMarine_Parashute : MonoBehaviour
{
    public GameObject target1;
   
    public float rotationSpeed = 3.0f;
    public float moveSpeed = 3.0f;

    private GameObject target;
    private RaycastHit hit;
    private bool OnEarth;
    /// <summary>
    /// nextFire starts at 0.01, so the first shot can come once Time.time passes 0.01 s; each shot
    /// then pushes it fireRate seconds later.
    /// </summary>
    private float nextFire = 0.01f;
    private float fireRate = 1.2f;
    private bool IsFiring;

    void Start()
    {
        // The player is looked up once here and used every frame in Update, so a Player-tagged
        // object must exist when Start runs.
        target = GameObject.FindGameObjectWithTag("Player");
    }
    void Update()
    {

        float distance = (target1.transform.position - transform.position).magnitude;

        Vector3 direction = target.transform.position - transform.position;
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
        if (distance > 0)
        {
            transform.position = Vector3.MoveTowards(transform.position, target1.transform.position, moveSpeed * Time.deltaTime);
        }
        // Inside 35 units the firing animation is played again on every frame.
        if (distance <= 35)
        {
          
            animation.Play("Fire_standing");
            EnemiesBehaviour();
          

        }
        if (distance <= 0)
        {
            
            animation.Play("Fire_standing");
            EnemiesBehaviour();
            // OnEarth is set once and never cleared, so this landing cleanup runs at most one
            // time.
            if (!OnEarth)
            {
                OnEarth = true;
                Destroy(rigidbody);
                int childs = transform.childCount;
                for (int i = childs - 1; i > 0; i--)
                    if (transform.GetChild(childs - 1).gameObject != null)
                    {
                        Destroy(transform.GetChild(2).gameObject, .5f);
                    }

            }
            
        }
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.tag == "Ground" || collision.collider.tag == "Water")
        {
            Destroy(rigidbody);
            int childs = transform.childCount;
            for (int i = childs - 1; i > 0; i--)
                if (transform.GetChild(childs - 1).gameObject != null)
                {
                    Destroy(transform.GetChild(2).gameObject, .5f);
                }

        }
    }
    void EnemiesBehaviour()
    {
        if (!IsFiring && Time.time > nextFire)
        {
            // Shots are spaced by fireRate (1.2 s). One whose ray hits the player takes 1
            // health, and spawns no blood here.
            nextFire = Time.time + fireRate;
            Vector3 origin = transform.position;

            if (Physics.Raycast(origin, this.gameObject.transform.forward, out hit, Mathf.Infinity))
            {
                if (hit.transform.tag == "Player") { FPSInputController.health -= 1; }
            }

            Debug.DrawLine(origin, hit.point, Color.red);
        }

    }
}
