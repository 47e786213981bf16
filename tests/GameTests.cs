/*
 * Checks the game scripts through the scenes Example builds, driving time with PlayerLoop.Frame at
 * 60 frames per second and standing in for collisions with Hit. The scene list, input, time,
 * PlayerPrefs and PowerUps.bubble are static and shared, so each test first builds its own scene
 * through MenuScene or GameScene. SecondsToSpawn times obstacle intervals by waiting for a new
 * object at the end of the scene list.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Example;

public class GameTests
{
    /// <summary>
    /// A spawn appends a new GameObject, so frames run until the last entry changes; the spawning
    /// frame is counted, so 120 frames give 2.0 seconds, and with no spawn the loop never ends.
    /// </summary>
    static double SecondsToSpawn()
    {
        var last = SceneManager.objects[^1];
        int frames = 0;
        for (; SceneManager.objects[^1] == last; frames++)
            PlayerLoop.Frame(1 / 60f);
        return frames / 60.0;
    }

    [Fact]
    public void MainMenu()
    {
        MenuScene().Jogar();
        Assert.Equal(1, SceneManager.asked);
        MenuScene().Sair();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void GameOverScreen()
    {
        GameScene();
        Perdeu.GetComponent<Restart>().PlayAgain();
        Assert.Equal("Vambora", SceneManager.asked);
        Perdeu.GetComponent<Restart>().Menu();
        Assert.Equal(0, SceneManager.asked);
    }

    [Fact]
    public void FlapAndLeave()
    {
        GameScene();
        foreach (var key in new[] { KeyCode.Z, KeyCode.X, KeyCode.Backspace, KeyCode.Mouse0, KeyCode.Escape })
        {
            Input.pressed.Add(key);
            Run(1);
        }
        // Each key is down for one frame; the first four leave an upward velocity of 4, and Escape
        // asks for scene 0.
        Assert.Equal(4, Bird.GetComponent<Rigidbody2D>().velocity.y);
        Assert.Equal(0, SceneManager.asked);
    }

    [Fact]
    public void DeathAndShieldThenAllStops()
    {
        GameScene();
        SecondsToSpawn();
        var wall = SceneManager.objects[^1];
        Hit(Bird, Bubble);
        Hit(Bubble, Bird);
        Hit(Bird, wall);
        Assert.False(Perdeu.activeSelf);
        Hit(Bird, wall);
        Assert.True(Perdeu.activeSelf);
        Run(240);
        Assert.Equal(0, Bird.GetComponent<Rigidbody2D>().velocity.y);
        Assert.False(wall.GetComponent<MovObst>().enabled);
        Assert.False(Background.enabled);
        Assert.False(Obstacles.enabled);
    }

    [Fact]
    public void BubblePowerUp()
    {
        GameScene();
        Hit(Bubble, Bird);
        Run(1);
        Assert.DoesNotContain(Bubble, SceneManager.objects);
        GameScene();
        Run(1);
        // The static flag is false again one frame into a fresh scene, so a shield doesn't carry
        // over.
        Assert.False(PowerUps.bubble);
    }

    [Fact]
    public void Scoring()
    {
        GameScene();
        // 240 frames are four seconds, long enough for the first wall to reach x = 0 and score
        // once through Run.
        Run(240);
        Assert.Equal(1, Score.Score);
    }

    [Fact]
    public void ScoreAndHighScore()
    {
        PlayerPrefs.SetInt("HighScore", 5);
        GameScene();
        Score.Score = 3;
        Run(1);
        Assert.Equal("3", Score.Contador.text);
        Assert.Equal("5", Score.High.text);
        Score.Score = 7;
        Run(1);
        Assert.Equal("7", Score.High.text);
        Assert.Equal(7, PlayerPrefs.GetInt("HighScore", 0));
    }

    [Fact]
    public void ObstacleSpawning()
    {
        GameScene();
        Score.Score = 50;
        // Intervals are compared to one decimal: 2 s then 1.5 s at score 50, 1.2 s at 70; the call
        // after each score change is discarded.
        Assert.Equal(2, SecondsToSpawn(), 1);
        Assert.Equal(1.5, SecondsToSpawn(), 1);
        Score.Score = 70;
        SecondsToSpawn();
        Assert.Equal(1.2, SecondsToSpawn(), 1);
        Score.Score = 15;
        SecondsToSpawn();
        Assert.Equal(new Vector3(5, -3.8f, 0), SceneManager.objects[^1].transform.position);
        Assert.Equal(9, SecondsToSpawn(), 1);
    }

    [Fact]
    public void ObstacleMovement()
    {
        GameScene();
        SecondsToSpawn();
        var wall = SceneManager.objects[^1];
        Run(590);
        Assert.Equal(-24.5, wall.transform.position.x, 2);
        Run(20);
        Assert.DoesNotContain(wall, SceneManager.objects);
    }

    [Fact]
    public void ParallaxBackground()
    {
        GameScene();
        Run(307);
        // 307 frames at moveSpeed 2 move 307 × 2 / 60 ≈ 10.233 units, just under the 10.24-unit
        // sprite width; one more frame passes it and the position jumps to 0.9.
        Assert.Equal(-10.233, Background.transform.position.x, 3);
        Run(1);
        Assert.Equal(0.9, Background.transform.position.x, 3);
    }

    [Fact]
    public void CameraFit()
    {
        GameScene();
        Run(1);
        // The 20 by 10 outline gives 5.625 on a 1920 by 1080 screen and 5 on a 2560-wide one; the
        // width is put back for later tests.
        Assert.Equal(5.625, Camera.main.orthographicSize, 3);
        Screen.width = 2560;
        GameScene();
        Run(1);
        Screen.width = 1920;
        Assert.Equal(5, Camera.main.orthographicSize, 3);
    }

    [Fact]
    public void MusicAndEffects()
    {
        GameScene();
        Run(1);
        var audio = Music.GetComponent<Audio>();
        Assert.True(Music.isPlaying);
        Assert.Same(audio.Background, Music.clip);
        audio.PlaySFX(audio.Background);
        Assert.Same(audio.Background, SFX.playedOnce);
    }
}
