/*
 * Xunit tests drive the game through Player and SceneManager directly, without the console host.
 * Each test starts from a freshly built MainScene, with the static score and current type reset
 * and one zero-length frame run so that every object has had Start. Apples are cloned from the
 * spawner's templates and clicked by sending OnMouseDown. The tests rely on Build's order: the
 * spawner is the fifth object, and its indexes 0, 1 and 2 are the red, green and dead apples.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        TypeOfClicable.score = 0;
        TypeOfClicable.currenType = default;
        SceneManager.build = Program.Build;
        SceneManager.LoadScene("MainScene");
        // Frame(0) runs Start on each object without moving Player.time, which is static and
        // carries over between tests.
        Player.Frame(0);
    }

    static GameObject Find(string name) => Player.scene.First(obj => obj.name == name);

    /// <summary>
    /// The clone keeps the template's name and joins the scene at the origin, because the
    /// GameObject constructor adds it by default.
    /// </summary>
    static GameObject Apple(int kind) => Object.Instantiate(((SpawnClicabelObject)Find("Spawner").components[0]).clicabelObjects[kind], default, default);

    static void Click(GameObject obj) => Player.Send(obj, "OnMouseDown");

    [Theory]
    [InlineData(0, "BasketRed")]
    [InlineData(1, "BasketGreen")]
    [InlineData(2, "BasketDead")]
    public void AppleInItsOwnBasketScores(int kind, string basket)
    {
        GameObject apple = Apple(kind);
        Click(apple);
        Click(Find(basket));
        Assert.Equal(1, TypeOfClicable.score);
        Assert.DoesNotContain(apple, Player.scene);
    }

    [Fact]
    public void OtherClicksScoreNothing()
    {
        GameObject basket = Find("BasketRed");
        GameObject red = Apple(0);
        GameObject dead = Apple(2);
        Click(basket);
        Click(red);
        Click(dead);
        Click(basket);
        Assert.Contains(basket, Player.scene);
        Assert.Contains(red, Player.scene);
        Assert.DoesNotContain(dead, Player.scene);
        Assert.Equal(0, TypeOfClicable.score);
    }

    [Fact]
    public void AnAppleAppearsInRangeEachSecond()
    {
        Player.Frame(1);
        Player.Frame(1);
        // Skip(5) passes over Score, the three baskets and the Spawner, so only the spawned apples
        // remain.
        GameObject[] apples = Player.scene.Skip(5).ToArray();
        Assert.Equal(3, apples.Length);
        foreach (GameObject apple in apples)
        {
            Assert.StartsWith("Apple", ((ClicableObject)apple.components[0]).TypeOfClicableObject.ToString());
            Assert.InRange(apple.transform.position.x, -1, 1);
            Assert.InRange(apple.transform.position.y, 0, 2);
            Assert.Equal(0, apple.transform.position.z);
        }
    }

    [Fact]
    public void TwelvePointsOpenAppleScene()
    {
        TypeOfClicable.score = 11;
        // The text is expected to update on a frame, so a frame runs before it is read.
        Player.Frame(0);
        Assert.Equal("Счёт: 11", ((TypeOfClicable)Find("Score").components[0]).myText.text);
        Click(Apple(0));
        Click(Find("BasketRed"));
        // The scene switch and the reset of the score are expected only after this frame.
        Player.Frame(0);
        Assert.Equal(0, TypeOfClicable.score);
        Assert.Equal("AppleScene", SceneManager.open);
    }

    [Fact]
    public void ButtonOpensMainScene()
    {
        SceneManager.LoadScene("AppleScene");
        Click(Find("Button"));
        Assert.Equal("MainScene", SceneManager.open);
    }

    [Fact]
    public void GizmoIsRedSphereOfRangeAtCentre()
    {
        System.IO.StringWriter output = new System.IO.StringWriter();
        // Console output is redirected so the line printed by DrawWireSphere can be compared, with
        // the spawner placed at (0, 1, 0) by Build.
        System.Console.SetOut(output);
        Player.Send(Find("Spawner"), "OnDrawGizmos");
        Assert.Equal($"wire sphere {Color.red} at {new Vector3(0, 1, 0)} radius 1", output.ToString().Trim());
    }
}
