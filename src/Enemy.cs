/*
 * Moves an enemy that wanders between random points, walks toward the player within 40 units, and
 * stops to attack within 30 units. It hits the player for 10 every 3.1 seconds spent in attack
 * range. Update recomputes the distance each frame, picks a target, then moves only while walkFlag
 * is set; Start must run first to find the player by tag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Enemy : MonoBehaviour
{

	public Transform Myself;
	public AudioClip[] footstepSound;
	public Vector3 targetPosition;
    /// <summary>
    /// Counts frames, not seconds, until a new random wander point is chosen.
    /// </summary>
    public int timethink;
    public float Speed = 3.0f;

	Animator anim;
	Vector3 direction;
    Vector3 playerPosition;
	float distance;
    public GameObject player;
    bool walkFlag;
    bool play;
    float TimerDown;

	void Start ()
	{
		anim = transform.GetComponent<Animator> ();
        if (player == null)
        {
            player = GameObject.FindGameObjectWithTag("Player");
        }
        TimerDown = 3.1f;
	}

	void Update ()
    {
        GetComponent<Animation>().CrossFade("run", 0.3f);
        playerPosition = player.transform.position;

		distance = Vector3.Distance(playerPosition, transform.position);

        if (timethink <= 0)
        {
            targetPosition = new Vector3(Random.Range(-2000, 2000), 0, Random.Range(-2000, 2000));
            // The next wander point comes after 100 to 499 frames.
            timethink = Random.Range(100, 500);
        }
        else
        {
            timethink--;
        }

        // Matching the enemy's height keeps LookAt turning it only horizontally.
        targetPosition.y = transform.position.y;
        
        transform.LookAt(targetPosition);
        walkFlag = true;
        if (distance <= 40)
        {
            targetPosition = playerPosition;
            walkFlag = true;
            if (distance <= 30)
            {
                walkFlag = false;


                GetComponent<Animation>().CrossFade("attack", 0.3f);
                if (!play)
                {
                    play = true;
                }
                if (TimerDown > 0f)
                {
                    TimerDown -= Time.deltaTime;
                }
                // Clamping to zero lets the exact equality check below fire once the countdown
                // passes zero.
                if (TimerDown < 0f)
                {
                    TimerDown = 0f;
                }
                if (TimerDown == 0f)
                {
                    Damage();

                    // The countdown restarts only after a hit; leaving range keeps whatever time
                    // is left.
                    TimerDown = 3.1f;
                }
                
            }
           
        }
        if (walkFlag)
        {
            
            transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * Speed);
        }

    }

    void Damage()
    {
        player.GetComponent<PlayerDamage>().Damage(10);
    }


	/// <summary>
	/// Holds the Animator bool true for a single frame, then clears it.
	/// </summary>
	IEnumerator TriggerAnimatorBool (string name)
	{

		anim.SetBool (name, true);

		yield return null;

		anim.SetBool (name, false);

	}


}
