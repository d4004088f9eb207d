/*
 * When the Music preference is 0, starts this object's AudioSource and, for SelectMission values 1
 * through 4, layers one of three helicopter clips picked at random.
 */
using UnityEngine;

public class MissionSounds : MonoBehaviour
{
    public AudioClip helicopter01;
   public  AudioClip helicopter02;
   public AudioClip helicopter03;
   

    void Start()
    {
        // Random.Range with ints excludes the upper bound, so index is 0, 1 or 2, one value per
        // clip.
        int index = Random.Range(0, 3);
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            audio.Play();
            if (PlayerPrefs.GetInt("SelectMission") == 1 || PlayerPrefs.GetInt("SelectMission") == 2 || PlayerPrefs.GetInt("SelectMission") == 3 || PlayerPrefs.GetInt("SelectMission") == 4)
            {
                if (index == 0)
                {
                    audio.PlayOneShot(helicopter01);
                }
                if (index == 1)
                {
                    audio.PlayOneShot(helicopter02);
                }
                if (index == 2)
                {
                    audio.PlayOneShot(helicopter03);
                }
            }
        }
    }
    void Update()
    {

    }
}
