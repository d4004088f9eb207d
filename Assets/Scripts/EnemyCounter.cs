/*
 * Once FPSInputController.startGame is true, counts Enemy-tagged objects into the static enemies
 * each frame and, on the first such frame only, copies that count to Totalenemies.
 */
using UnityEngine;

public class EnemyCounter : MonoBehaviour
{
    public static int enemies;
    public static int Totalenemies;

    public bool isWaited;

    void Start()
    {
        isWaited = false;
        enemies = 4;
        Totalenemies = 0;
    }
    void Update()
    {
        if (FPSInputController.startGame == true)
        {
            enemies = GameObject.FindGameObjectsWithTag("Enemy").Length;
            if (isWaited == false)
            {
                isWaited = true;
                Totalenemies = enemies;
            }
           
        }
    }
}
