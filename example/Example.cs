// Plays Unity's part for the game's scripts.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Example
{
    public static GameObject Bird, Perdeu, Bubble;
    public static ScoreManager Score;
    public static ObstManager Obstacles;
    public static Parallax Background;
    public static AudioSource Music, SFX;
    /// <summary>
    /// Walls already reported as passed; Add returns false for a repeat, so Run hits the bird
    /// against each wall only once.
    /// </summary>
    static HashSet<GameObject> passed = new();

    public static Menu MenuScene()
    {
        // Clearing first leaves the menu's object as the only one in the scene list.
        SceneManager.objects.Clear();
        return New<Menu>();
    }

    public static void GameScene()
    {
        // The wall and cave are built before the list is cleared, so they stay out of the frame
        // loop and the tag search and serve only as templates; a copy keeps the wall's tag,
        // collider and ScoreCounter.
        var wall = New<MovObst>("wall").gameObject;
        wall.AddComponent<BoxCollider2D>();
        wall.AddComponent<ScoreCounter>();
        var cave = New<MovObst>().gameObject;
        SceneManager.objects.Clear();
        // Camera.main finds the camera by this tag.
        var camera = New<Camera>("MainCamera").gameObject;
        var outline = camera.AddComponent<SpriteRenderer>();
        outline.bounds.size = new(20, 10, 0);
        camera.AddComponent<CameraScript>().outline = outline;
        var audio = New<Audio>();
        Set(audio, "musicSource", Music = audio.gameObject.AddComponent<AudioSource>());
        Set(audio, "SFXSource", SFX = audio.gameObject.AddComponent<AudioSource>());
        audio.Background = new();
        Background = New<Parallax>();
        // At 100 pixels per unit this 1024-pixel texture is 10.24 units wide.
        Background.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite { texture = new() { width = 1024 } };
        Set(Background, "moveSpeed", 2f);
        Set(Background, "ScrollLeft", true);
        Score = New<ScoreManager>("score");
        Score.Contador = new();
        Score.High = new();
        Obstacles = New<ObstManager>();
        Obstacles.Paredes1 = wall;
        Obstacles.Caverna = Obstacles.Caverna2 = Obstacles.Caverna3 = Obstacles.Caverna4 = Obstacles.Caverna5 = cave;
        Bubble = New<BoxCollider2D>().gameObject;
        Bubble.AddComponent<PowerUps>();
        Perdeu = New<Restart>().gameObject;
        Perdeu.SetActive(false);
        Bird = New<BoxCollider2D>().gameObject;
        Bird.AddComponent<Rigidbody2D>();
        Bird.AddComponent<Movimento>().Perdeu = Perdeu;
    }

    /// <summary>
    /// A new GameObject adds itself to the scene list, so each call puts one object in the scene.
    /// </summary>
    static T New<T>(string tag = null) where T : Component, new() => new GameObject { tag = tag }.AddComponent<T>();

    /// <summary>
    /// Writes a private instance field by reflection; a misspelled name makes GetField return null
    /// and the call throw.
    /// </summary>
    static void Set(object script, string field, object value) => script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);

    public static void Hit(GameObject target, GameObject other) => target.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());

    public static void Run(int frames)
    {
        // Z goes down on every 45th frame, so 600 frames give 13 presses, and each press lasts one
        // frame because input is cleared after every frame.
        for (int frame = 1; frame <= frames; frame++)
        {
            if (frame % 45 == 0)
                Input.pressed.Add(KeyCode.Z);
            PlayerLoop.Frame(1 / 60f);
            // Each wall at or left of x = 0 is hit with the bird once; ToList takes the matches
            // first so a handler may change the scene list.
            foreach (var wall in SceneManager.objects.Where(o => o.GetComponent<ScoreCounter>() != null && o.transform.position.x <= 0 && passed.Add(o)).ToList())
                Hit(wall, Bird);
        }
    }

    /// <summary>
    /// Game details print only while the bird is in the scene list, which a scene load or MenuScene
    /// empties.
    /// </summary>
    static void Print(string step) => System.Console.WriteLine($"{step}: scene {SceneManager.asked}, quit {Application.quitRequested}" + (SceneManager.objects.Contains(Bird) ? $", score {Score.Contador.text}, high {Score.High.text}, obstacles {SceneManager.objects.Count(o => o.GetComponent<MovObst>() != null)}, velocity {Bird.GetComponent<Rigidbody2D>().velocity.y}, camera {Camera.main.orthographicSize}, background {Background.transform.position.x:0.##}, music {Music.isPlaying}" : ""));

    public static void Main()
    {
        MenuScene().Jogar();
        Print("Jogar");
        GameScene();
        Run(600);
        Print("10 s");
        // The template wall is out of the list, so this finds a spawned copy that kept the wall
        // tag.
        var wall = SceneManager.objects.Find(o => o.tag == "wall");
        Hit(Bubble, Bird);
        // With the bubble just taken, this first hit is absorbed; the second hit below ends the
        // game.
        Hit(Bird, wall);
        Run(300);
        Print("bubble, wall, 5 s");
        Hit(Bird, wall);
        Run(60);
        Print($"wall, Perdeu {Perdeu.activeSelf}, 1 s");
        Perdeu.GetComponent<Restart>().PlayAgain();
        // The scene load only empties the list, so the game scene is rebuilt by hand.
        GameScene();
        Run(180);
        Print("PlayAgain, 3 s");
        Input.pressed.Add(KeyCode.Escape);
        Run(1);
        Print("Escape");
        MenuScene().Sair();
        Print("Sair");
    }
}
