/*
 * Plays one level from the arguments: args[0] is the level number, and each later pair is a
 * command and its value. It builds the UI, a tagged gun and the player, sends Start to every
 * object, then adds three robots and starts each one. Each pair runs frames, fakes a trigger touch
 * or reports kills, then prints a status line.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Does the Unity editor's part: builds the scene, runs the frames and passes on the player's moves.
public static class Scene
{
    public static void Main(string[] args)
    {
        // GameObject.scene is static, so clearing it keeps objects from an earlier call out of
        // this run.
        GameObject.scene.Clear();
        MApplication.CurrentLevel = int.Parse(args[0]);
        GameObject ui = new GameObject();
        UIGame uiGame = ui.AddComponent<UIGame>();
        KillCounter killCounter = ui.AddComponent<KillCounter>();
        uiGame.hp = new Text();
        uiGame.result = new Text();
        killCounter.killCount = new Text();
        killCounter.mission = new Text();
        Gun gun = new GameObject { tag = "Weapon" }.AddComponent<Gun>();
        GameObject player = new GameObject { tag = "Player" };
        player.AddComponent<PlayerDamage>();
        LevelController levelController = player.AddComponent<LevelController>();
        levelController.levels = new[] { new GameObject { active = false }, new GameObject { active = false } };
        levelController.playerRespawn = new[] { new GameObject(), new GameObject() };
        levelController.playerRespawn[1].transform.position = new Vector3(500, 0, 500);
        SendToAll("Start");
        foreach (int distance in new[] { 25, 35, 100 })
        {
            GameObject robot = new GameObject();
            robot.AddComponent<Animation>();
            robot.AddComponent<Enemy>();
            robot.transform.position = player.transform.position;
            // position is a struct field on a Transform object, so this shifts the robot's own
            // copy in place: 25, 35 or 100 units along x from the player.
            robot.transform.position.x += distance;
            robot.SendMessage("Start");
        }
        // Pairs start at index 1; a trailing command without a value is skipped.
        for (int i = 1; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "wait")
            {
                // At 0.02 s a frame, wait 3 runs about 150 Update rounds, and float rounding may
                // add one more.
                for (float time = 0; time < float.Parse(args[i + 1]); time += Time.deltaTime)
                {
                    SendToAll("Update");
                }
            }
            else if (args[i] == "touch")
            {
                // The touched object and its Collider stay in the scene unless something destroys
                // them, so they can count as boxes.
                player.SendMessage("OnTriggerEnter", new GameObject { tag = args[i + 1] }.AddComponent<Collider>());
            }
            else if (args[i] == "kill")
            {
                killCounter.EnemyDead(int.Parse(args[i + 1]));
            }
            int boxes = GameObject.scene.FindAll(o => o.GetComponent<Collider>() != null).Count;
            Vector3 at = player.transform.position;
            Console.WriteLine($"{args[i]} {args[i + 1]}: hp {uiGame.hp.text} kills {killCounter.killCount.text} ammo {gun.ammo} coins {PlayerPrefs.GetFloat("coins")} boxes {boxes} at {at.x},{at.z} | {killCounter.mission.text} | {uiGame.result.text}");
        }
    }

    static void SendToAll(string message)
    {
        foreach (GameObject o in GameObject.scene)
        {
            o.SendMessage(message);
        }
    }
}
