/*
 * Moves this object toward target1 while turning to face the Player-tagged object, and shoots at
 * the player with raycasts once within 35 units of target1. On arrival, or on hitting Ground or
 * Water, it removes its Rigidbody and schedules child objects for destruction; OnEarth keeps the
 * arrival cleanup to one pass. Hits lower the static FPSInputController.health.
 */
using UnityEngine;

public class Marine_Parashute : MonoBehaviour
{
    public GameObject target1;
    public GameObject blood;


    public float rotationSpeed = 3.0f;
    public float moveSpeed = 3.0f;

    private GameObject target;
    private RaycastHit hit;
    private bool OnEarth;
    private float nextFire = 0.01f;
    private float fireRate = 1.2f;
    private bool IsFiring;

    void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player");
    }
    void Update()
    {

        float distance = (target1.transform.position - transform.position).magnitude;

        Vector3 direction = target.transform.position - transform.position;
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
        if (distance > 0)
        {
            // MoveTowards steps at most moveSpeed * deltaTime and never overshoots, so distance
            // can fall to exactly 0 and the arrival branch below can run.
            transform.position = Vector3.MoveTowards(transform.position, target1.transform.position, moveSpeed * Time.deltaTime);
        }
        if (distance <= 35)
        {
          
            animation.Play("Fire_standing");
            EnemiesBehaviour();
          

        }
        // At 0 the 35-unit block above has also run this frame; the nextFire check in
        // EnemiesBehaviour lets only one of the two calls shoot.
        if (distance <= 0)
        {
           
            animation.Play("Fire_standing");
            EnemiesBehaviour();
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
                    Destroy(transform.GetChild(2).gameObject, .7f);
                }

        }
    }
    void EnemiesBehaviour()
    {
        if (!IsFiring && Time.time > nextFire)
        {
            // A shot whose ray hits the player costs 1 health, at most once every fireRate (1.2)
            // seconds.
            nextFire = Time.time + fireRate;
            Vector3 origin = transform.position;

            // The ray follows the current forward axis, which the Slerp in Update turns toward the
            // player, so it can miss while the object is still turning.
            if (Physics.Raycast(origin, this.gameObject.transform.forward, out hit, Mathf.Infinity))
            {
                if (hit.transform.tag == "Player")
                {
                    Instantiate(blood, new Vector3(0.5f, 0.5f, 0.0f), Quaternion.identity);
                    FPSInputController.health -= 1;
                }
            }
            Debug.DrawLine(origin, hit.point, Color.red);
        }

    }
}
