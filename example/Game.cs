// Does the engine's part: registers the game's three scenes, built in code from the scripts in src/
// (art is a blank placeholder), loads the intro and runs the frame loop on keys typed as lines.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game {
    /// <summary>The objects outside the scene that the scripts copy, by name.</summary>
    public static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

    /// <summary>
    /// Reads lines such as "50 D K" (hold D and K for 50 frames) and prints what the game shows after each.
    /// </summary>
    public static void Main() {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null) {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int frames = 1;
            bool counted = words.Length > 0 && int.TryParse(words[0], out frames);
            KeyCode[] keys = words.Skip(counted ? 1 : 0).Select(w => Enum.Parse<KeyCode>(w, true)).ToArray();
            Engine.Run(counted ? frames : 1, keys);
            Console.WriteLine(Show());
        }
    }

    public static void Start() {
        Engine.Reset();
        prefabs.Clear();
        GameObject bullet = Prefab("Bullet");
        bullet.AddComponent<Ballistics>();
        bullet.AddComponent<Collider2D>().size = new Vector2(0.2f, 0.2f);
        GameObject explosion = Prefab("Explosion");
        explosion.AddComponent<Animator>().clipLength = 0.5f;
        explosion.AddComponent<Detonate>();
        Enemy<BubblemanCharacter, BubblemanMovement>("Bubbleman");
        Enemy<DabcatCharacter, CatMovement>("Dabcat");
        Enemy<DatboiCharacter, DatboiMovement>("Datboi");
        Enemy<DelphinusCharacter, DolphinMovement>("Delphinus").AddComponent<Rigidbody2D>();
        Enemy<DoggoCharacter, DoggoMovement>("Doggo");
        Enemy<EgyptthingsCharacter, EgyptthingsMovement>("Egyptthings");
        Enemy<FurthingCharacter, FurthingMovement>("Furthing");
        Enemy<HorseCharacter, HorseMovement>("Horse");
        GameObject doot = Enemy<DootCharacter, DootMovement>("Doot");
        Place("Gun", 0, -1, doot).AddComponent<DootOffense>().bullet = bullet;
        Enemy<TaraCharacter, TaraMovement>("Tara").AddComponent<Summoning>().summon = prefabs["Furthing"];

        Engine.Scenes["Intro"] = () => {
            GameObject screen = Place("Movie", 0, 0);
            screen.AddComponent<RawImage>();
            screen.AddComponent<PlayMovie>().movie = new MovieTexture { duration = 3 };
        };
        Engine.Scenes["TitleScreen"] = () => {
            Place("GameManager", 0, 0).AddComponent<GameManager>();
            Label<HighScoreManager>();
        };
        Engine.Scenes["Vaporwaves"] = Vaporwaves;
        SceneManager.LoadScene("Intro");
    }

    private static void Vaporwaves() {
        GameObject player = Place("Player", 0, -2);
        player.tag = "Player";
        player.AddComponent<PlayerCharacter>().explosion = prefabs["Explosion"];
        player.AddComponent<PlayerMovement>();
        player.AddComponent<PlayerSkill>();
        player.AddComponent<Animator>().clipLength = 0.2f;
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<CapsuleCollider2D>();
        // A localScale.x of 1 faces left, so the gun starts on the left, clear of the player's box.
        Place("Gun", -1, 0, player).AddComponent<PlayerOffense>().bullet = prefabs["Bullet"];
        Place("Camera", 0, 0).AddComponent<CameraController>();

        string[] land = { "Dabcat", "Furthing", "Horse", "Datboi", "Bubbleman", "Egyptthings", "Doggo", "Delphinus" };
        string[] sky = { "Doot", "Delphinus", "Egyptthings" };
        GameObject[] spawnPoints = {
            Spawn<LandSpawner>("LandSpawner", -8, -2, land),
            Spawn<LandSpawner>("LandSpawner", 8, -2, land),
            Spawn<SkySpawner>("SkySpawner", -5, 4, sky),
            Spawn<SkySpawner>("SkySpawner", 5, 4, sky),
            Spawn<GodSpawner>("GodSpawner", 0, 4, "Tara")
        };
        GameObject controller = Place("GameController", 0, 0);
        controller.tag = "GameController";
        controller.AddComponent<WaveManager>().spawnPoints = spawnPoints;

        GameObject hud = Place("HUD", 0, 0);
        hud.tag = "HUD";
        hud.AddComponent<Animator>();
        Label<ScoreManager>();
        Label<WaveCounter>();
        Label<HighScoreManager>();
        GameObject overlay = Place("Overlay", 0, 0);
        overlay.AddComponent<SpriteRenderer>();
        overlay.AddComponent<HighNooner>();

        // A hazard sweeps the floor below the player's strip and another crosses it up and down.
        Hazard("Hazard", 0, -4).AddComponent<HMover>();
        Hazard("Hazard", 4.5f, 0).AddComponent<VMover>();
        foreach (float x in new[] { -11f, 11f }) {
            GameObject edge = Place("BulletDestroyer", x, 0);
            edge.AddComponent<Collider2D>().size = new Vector2(2, 30);
            edge.AddComponent<BulletDestroyer>();
        }
    }

    /// <summary>The active scene, the text of every Text, the player's position and the number of enemies.</summary>
    public static string Show() {
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        string where = player == null ? "no player"
            : FormattableString.Invariant($"player ({player.transform.position.x:0.00}, {player.transform.position.y:0.00})");
        IEnumerable<string> texts = UnityEngine.Object.FindObjectsOfType<Text>().Select(t => t.text);
        return string.Join(" | ", new[] { Engine.Scene }.Concat(texts)
            .Append(where).Append("enemies " + GameObject.FindGameObjectsWithTag("Enemy").Length));
    }

    private static GameObject Prefab(string name) => prefabs[name] = new GameObject(name);

    private static GameObject Place(string name, float x, float y, GameObject parent = null) {
        var obj = new GameObject(name);
        obj.transform.localPosition = new Vector3(x, y, 0);
        obj.transform.parent = parent?.transform;
        return obj;
    }

    private static GameObject Enemy<TCharacter, TMovement>(string name)
        where TCharacter : EnemyCharacter, new() where TMovement : EnemyMovement, new() {
        GameObject enemy = Prefab(name);
        enemy.tag = "Enemy";
        enemy.AddComponent<Collider2D>();
        enemy.AddComponent<Hazard>();
        enemy.AddComponent<TCharacter>().explosion = prefabs["Explosion"];
        enemy.AddComponent<TMovement>();
        return enemy;
    }

    private static GameObject Spawn<TSpawner>(string tag, float x, float y, params string[] spawns) where TSpawner : Spawner, new() {
        GameObject point = Place(tag, x, y);
        point.tag = tag;
        point.AddComponent<TSpawner>().spawns = spawns.Select(s => prefabs[s]).ToArray();
        return point;
    }

    private static GameObject Hazard(string name, float x, float y) {
        GameObject hazard = Place(name, x, y);
        hazard.AddComponent<Hazard>();
        hazard.AddComponent<Collider2D>();
        return hazard;
    }

    private static void Label<TManager>() where TManager : MonoBehaviour, new() {
        GameObject label = Place(typeof(TManager).Name, 0, 0);
        label.AddComponent<Text>();
        label.AddComponent<TManager>();
    }
}
