/*
 * Builds a fixed level of named boxes, each given a position, a collider and, for some, a game
 * script, and hands the player script its blocks and text fields. It then reads standard input one
 * line at a time, turns each line into a jump key and three axis values, and runs one one-second
 * engine frame for it. After each frame it prints the player's two texts, the highlighted-object
 * text and the name of each object removed. It stops when input ends or when a scene has been
 * loaded.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The start, in the Unity editor's place: builds the level and plays a second a line typed
public static class Level
{
    static void Main()
    {
        GameObject floor = new GameObject("Floor") { tag = "Floor" };
        floor.transform.position = new Vector3(0, -1, 0);
        floor.AddComponent<Collider>().size = new Vector3(99, 1, 99);
        Player player = Block("Player", 0, 0).AddComponent<Player>();
        player.gameObject.AddComponent<Rigidbody>();
        player.startBlock = Block("Start Block", 0, -3);
        player.greenBlock = Block("Green Block", 0, 12, true);
        player.greenBlock.AddComponent<GreenBlock>();
        player.v2GText = new GameObject("Distance to Goal").AddComponent<Text>();
        player.DFS = new GameObject("Distance from Start").AddComponent<Text>();
        Text description = new GameObject("Highlighted Text").AddComponent<Text>();
        Block("Lava", 6, 0, true).AddComponent<Lava>();
        Block("Disappearing Block", 0, 6).AddComponent<DisappearBlock>();
        Block("PairCan", -6, 6).AddComponent<PairCans>();
        // This second can starts six units past the first and moves -3 per one-second frame, so it
        // is at z 9 after one line and at z 6, inside the first, after two.
        Block("PairCan", -6, 12).AddComponent<PairCans>().gameObject.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, -3);
        Block("Rotating Block", -6, 0).AddComponent<RotatingBlock>();
        Block("Trampoline", 6, 6);

        // "forward right turn" or "jump"
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // Only a line that is exactly "jump" presses the key, and such a line moves nothing,
            // since the word is removed before parsing.
            Input.keyDown = line == "jump" ? KeyCode.Space : null;
            // Padding with three zeros lets short lines parse: "" gives 0 0 0, "1" gives 1 0 0 0,
            // and "1 0 0" gives six values of which only the first three are read. Two spaces in a
            // row leave an empty entry, and float.Parse throws on it.
            float[] move = Array.ConvertAll((line.Replace("jump", "") + " 0 0 0").Trim().Split(' '), float.Parse);
            Input.axes["Vertical"] = move[0];
            Input.axes["Horizontal"] = move[1];
            Input.axes["Mouse X"] = move[2];
            // Each line is one second, so a velocity of 3 moves an object 3 units per line.
            var gone = Engine.RunFrame(1);
            Console.WriteLine($"{player.v2GText.text}\n{player.DFS.text}\n{description.text}");
            gone.ForEach(o => Console.WriteLine(o.name + " is gone"));
            // LoadScene also empties the object list, so nothing is left to play after the output
            // for this line.
            if (SceneManager.loaded != null)
            {
                Console.WriteLine("Scene: " + SceneManager.loaded);
                return;
            }
        }
    }

    // A box of size 1 on the floor
    static GameObject Block(string name, float x, float z, bool trigger = false)
    {
        GameObject block = new GameObject(name);
        // Every block sits at height 0, so its one-unit box spans y -0.5 to 0.5, meeting the
        // floor's top face.
        block.transform.position = new Vector3(x, 0, z);
        block.AddComponent<Collider>().isTrigger = trigger;
        return block;
    }
}
