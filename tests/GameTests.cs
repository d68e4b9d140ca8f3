/*
 * Drives the example game through Scenes.Play and checks scenes, positions and texts. The
 * constructor runs Main with empty input, so each test starts in the menu after one empty frame.
 * Play then runs one frame per string, and lookups see only active objects, which skips inactive
 * prefabs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the stand-in's state is static.
public class GameTests
{
    public GameTests()
    {
        // ReadLine then returns null, so Main's loop stops after its first frame.
        Console.SetIn(System.IO.TextReader.Null);
        Scenes.Main();
    }

    static void Play(params string[] lines) => Array.ForEach(lines, Scenes.Play);

    /// <summary>
    /// Fails unless exactly one active object has this name, and returns that object.
    /// </summary>
    static GameObject Only(string name) => Assert.Single(Host.objects, o => o.activeSelf && o.name == name);

    static void NewGame(float x, float y)
    {
        Play("start");
        Only("food").transform.position = new Vector2(x, y);
    }

    [Fact]
    public void SpawnFoodPutsFoodInsideTheBorders()
    {
        var spawner = Scenes.Add<SpawnFood>("spawner");
        spawner.foodPrefab = Scenes.Prefab("food", "food");
        // Each pair shares one border object: left and bottom are at (0, 10), right and top at (3,
        // 13).
        spawner.borderLeft = spawner.borderBottom = Scenes.Border("low", 0, 10);
        spawner.borderRight = spawner.borderTop = Scenes.Border("high", 3, 13);
        Host.Frame(1);
        Assert.Equal(new Vector2(1, 11), Only("food").transform.position);
    }

    [Fact]
    public void MenuQuits()
    {
        Play("quit");
        Assert.True(Application.quitting);
        // Quitting is static, so left set it would stop the next test's Main before its first
        // frame.
        Application.quitting = false;
    }

    [Fact]
    public void SpaceStartsTheSnakeAndArrowsSteerIt()
    {
        NewGame(-6, -6);
        Play("", "space");
        Assert.Equal(new Vector2(0, 0), Only("head").transform.position);
        Assert.Null(GameObject.Find("press space"));
        Play("", "uparrow", "downarrow");
        Assert.Equal(new Vector2(1, 2), Only("head").transform.position);
    }

    [Fact]
    public void EatingScoresGrowsTheTailAndBringsAWall()
    {
        NewGame(1, 0);
        Play("space", "");
        Assert.Equal("1", Only("score").GetComponent<Text>().text);
        Only("food");
        Only("wall").transform.position = new Vector2(-6, 6);
        Play("");
        Assert.Equal(new Vector2(1, 0), Only("tail").transform.position);
    }

    [Fact]
    public void HittingABorderShowsTheScoreAndKeepsAHigherHighScore()
    {
        // PlayerPrefs is static, so the stored high score is set here.
        PlayerPrefs.SetInt("highscore", 5);
        NewGame(-6, -6);
        Play("space", "", "", "", "", "", "", "", "", "");
        Assert.Equal("EndScene", Host.scene);
        Assert.Equal("0", Only("score").GetComponent<Text>().text);
        Assert.Equal("5", Only("highscore").GetComponent<Text>().text);
    }
}
