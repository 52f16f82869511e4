/*
 * Drives the game only through Program.Load and Program.Play lines, then reads the result back
 * with GameObject.Find and the components' public fields. xUnit makes a new instance per test, so
 * the constructor rebuilds scene 0 before each test, and LoadScene empties GameObject.scene first.
 * Input.axes and Application.quitRequested are static and are not reset by that reload. Each test
 * plays a few frames and checks health, score, positions, panels and the "(Clone)" copies that
 * Instantiate leaves in the scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Program;

// One scene for the whole process: this class's tests run one after another.
public class JobTests
{
    public JobTests() => Load();

    static GameObject Find(string name) => GameObject.Find(name);
    /// <summary>
    /// Throws a NullReferenceException when no object has the name, and gives null when the object
    /// lacks the component.
    /// </summary>
    static T Get<T>(string name) => Find(name).GetComponent<T>();
    static Vector3 At(string name) => Find(name).transform.position;

    [Fact]
    public void BallStartsFullMovesUpBouncesOffTheRacketAndScoresBlocks()
    {
        var ball = Get<Ball>("Ball");
        Assert.Equal((100, 46), (ball.currentHealth, ball.currentHealth2));
        Play("Horizontal -1");
        Assert.True(At("Ball").y > -3);
        Play("collide Ball Racket");
        var velocity = Get<Rigidbody2D>("Ball").velocity;
        Assert.True(velocity.x > 0);
        // The racket bounce changes direction, not speed: the length stays 100 to three decimals.
        Assert.Equal(100, MathF.Sqrt(velocity.x * velocity.x + velocity.y * velocity.y), 3);
        Play("collide Ball Block");
        // One block takes the score from 0 to 1 and the enemy bar from 46 to 45.
        Assert.Equal((1, 45), (ball.score, ball.currentHealth2));
    }

    [Fact]
    public void Ball2HasAnEnemyBarOf44AndWinsAt44()
    {
        var ball2 = Get<Ball2>("Ball2");
        ball2.score = 42;
        Play("collide Ball2 Slow");
        Play("collide Ball2 Block");
        Assert.Equal((43, 49.5f), (ball2.currentHealth2, ball2.speed));
        Play("collide Ball2 BlockTwo");
        Assert.True(Find("WinPanel2").activeSelf);
    }

    [Fact]
    public void RacketFollowsTheHorizontalAxis()
    {
        Play("Horizontal -1");
        Assert.Equal(-150, Get<Rigidbody2D>("Racket").velocity.x);
        Assert.True(At("Racket").x < 0);
    }

    [Fact]
    public void HealthBarShowsTheHealthInItsGradientColour()
    {
        Play("Ball Lose");
        var bar = Get<HealthBar>("HealthBar");
        Assert.Equal(90, bar.slider.value);
        // With 90 on the slider, 0.1 red and 0.9 green are what Gradient.Evaluate(0.9) gives on
        // the red-to-green gradient that Build sets.
        Assert.Equal(0.1f, bar.fill.color.r, 3);
        Assert.Equal(0.9f, bar.fill.color.g, 3);
    }

    [Fact]
    public void BlocksGoAndLeaveTheirSounds()
    {
        Play("collide Ball Block");
        Play("collide Ball BlockTwo");
        // ?? gives null only when both blocks are gone from the scene.
        Assert.Null(Find("Block") ?? Find("BlockTwo"));
        Assert.NotNull(Find("Clock(Clone)"));
        Assert.NotNull(Find("Clock2(Clone)"));
    }

    /// <summary>
    /// Moves the racket with "Horizontal 1" first, so the positions asserted afterwards are the
    /// ones read before that frame, not where the frame left them.
    /// </summary>
    static void AssertLostAndPutBack(string line)
    {
        Vector3 ball = At("Ball"), racket = At("Racket");
        Play("Horizontal 1");
        Play(line);
        Assert.Equal(90, Get<Ball>("Ball").currentHealth);
        Assert.Equal((ball, racket), (At("Ball"), At("Racket")));
    }

    [Fact]
    public void BombTakesHealthPutsBackAndExplodes()
    {
        AssertLostAndPutBack("enter Ball Bomb");
        Assert.NotNull(Find("Explosion(Clone)"));
        Assert.NotNull(Find("Kapum(Clone)"));
        Assert.Null(Find("Bomb"));
    }

    [Fact]
    public void ZoneTakesHealthAndPutsBack() => AssertLostAndPutBack("enter Ball Zone");

    [Fact]
    public void DeathTakesLivesAndBringsPlayer2()
    {
        Play("enter Bad Racket");
        Play("enter Boomb Racket");
        Assert.Equal(1, Get<Death>("Racket").lives);
        // Player2 was built at (0, 5); its copy is expected at the origin.
        Assert.Equal(new Vector3(0, 0, 0), At("Player2(Clone)"));
    }

    [Fact]
    public void EnemyLoses1()
    {
        Play("Enemy Lose2");
        Assert.Equal(45, Get<Enemy1>("Enemy").currentHealth2);
    }

    [Fact]
    public void MenuPlaysFunkeyModeAndQuits()
    {
        Play("Menu PlayTheGame");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(Find("Sound(Clone)"));
        Play("Menu FunkeyMode");
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(Find("MonkeySound(Clone)"));
        // False because Application.Quit set quitRequested.
        Assert.False(Play("Menu QuitGame"));
    }

    [Fact]
    public void LevelButtonsGoOnReplayAndGoHome()
    {
        Play("Menu NEXTLEVEL");
        Play("Ball Lose");
        Play("Menu ReplayLevel");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(100, Get<Ball>("Ball").currentHealth);
        Assert.NotNull(Find("A(Clone)"));
        // Each round reloads scene 4; "Home" leads to 3, "Home2" to 2, "Home3" to 1 and "Home4" to
        // 0.
        for (int back = 1; back <= 4; back++)
        {
            Load(4);
            Play("Menu Home" + (back > 1 ? back : ""));
            Assert.Equal(4 - back, SceneManager.GetActiveScene().buildIndex);
            Assert.NotNull(Find("B(Clone)"));
        }
    }

    [Fact]
    public void FastAndSlowSetTheSpeed()
    {
        Play("collide Ball Fast");
        Assert.Equal(201, Get<Ball>("Ball").speed);
        Assert.NotNull(Find("SpeedUp(Clone)"));
        Play("collide Ball Slow");
        Assert.Equal(100, Get<Ball>("Ball").speed);
    }

    [Fact]
    public void The46thBlockWins()
    {
        Get<Ball>("Ball").score = 44;
        // The first block takes the score from 44 to 45 with no win; the second makes 46.
        Play("collide Ball Block");
        Assert.False(Find("WinPanel").activeSelf);
        Play("collide Ball BlockTwo");
        Assert.True(Find("WinPanel").activeSelf);
        // The stub's Destroy removes an object at once, so Find already gives null after this
        // frame.
        Assert.Null(Find("Ball"));
    }

    [Fact]
    public void NoHealthIsGameOver()
    {
        for (int i = 0; i < 9; i++) Play("Ball Lose");
        Assert.False(Find("GameOverPanel").activeSelf);
        Play("Ball Lose");
        Assert.True(Find("GameOverPanel").activeSelf);
        Assert.Null(Find("Ball"));
    }

    [Fact]
    public void WhatIsNotTheirsIsIgnored()
    {
        Play("enter Racket Bomb");
        Assert.NotNull(Find("Bomb"));
        Assert.Equal(100, Get<Ball>("Ball").currentHealth);
        Assert.Equal(3, Get<Death>("Racket").lives);
    }
}
