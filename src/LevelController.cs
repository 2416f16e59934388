/*
 * Activates one of two level layouts based on the current level's parity and moves this object to
 * that layout's respawn point; touching an ammo box adds 15 ammo to the weapon's Gun and destroys
 * the box.
 */
using UnityEngine;

public class LevelController : MonoBehaviour
{
    public GameObject[] levels;
    public GameObject[] playerRespawn;

    private bool flag;
    GameObject weapon;

    // Start is called before the first frame update
    void Start()
    {
        // Alternates indices: level 1 gives 0, level 2 gives 1, level 3 gives 0 again.
        int level = (MApplication.CurrentLevel-1) % 2;
        levels[level].active = true;

        gameObject.transform.position = playerRespawn[level].transform.position;
        weapon = GameObject.FindGameObjectWithTag("Weapon");
    }

    // Update is called once per frame
    void Update()
    {
     
    }


    void OnTriggerEnter(Collider col) {
        if (col.gameObject.tag.Equals("ammoBox"))
        {
            
            weapon.GetComponent<Gun>().AddAmmo(15);
            Destroy(col.gameObject);
        }
    }

}
