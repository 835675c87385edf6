/*
 * Checks the game's behaviour through the same text commands that Program reads. Each test gets a
 * freshly built scene, drives it with Play, and asserts on positions, bar values, text and the
 * alpha of the shared UI objects. Times in the commands become whole frames of 1/60 s, so the
 * expected positions follow from speed multiplied by seconds held.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests
{
    Transform linkun, sword, goblin;

    /// <summary>
    /// xUnit creates a new instance for each test, so every test starts from a fresh scene built by
    /// Scene, one frame in.
    /// </summary>
    public JobTests()
    {
        Program.Scene();
        linkun = GameObject.Find("Linkun").transform;
        sword = GameObject.Find("Sword").transform;
        goblin = GameObject.Find("Goblin").transform;
    }

    void Play(params string[] lines)
    {
        foreach (var line in lines)
        {
            Program.Play(line);
        }
    }

    [Fact]
    public void WalkMovesThreeUnitsASecond()
    {
        // Walking moves 3 units a second: right for 1 s gives x 3, up for 2 s gives y 6, left for
        // 3 s brings x to -6, and down for 1 s brings y to 3.
        Play("hold 1 d", "hold 2 z", "hold 3 q", "hold 1 s");
        Assert.Equal(-6, linkun.position.x, 2);
        Assert.Equal(3, linkun.position.y, 2);
    }

    [Fact]
    public void SprintSpendsStaminaUntilNoneIsLeft()
    {
        // Sprinting right covers 8 units in a second. With stamina forced to 0, the same sprint
        // left covers only 3 units, from 8 back to 5.
        Play("hold 1 d,left shift");
        Assert.Equal(8, linkun.position.x, 2);
        Assert.Equal(99.43f, Program.stamina.Stamina, 2);
        Assert.Equal(100, Program.stamina.slider.maxValue);
        Assert.Equal(0, Program.stamina.Canvasgroup.alpha);
        Program.stamina.Stamina = 0;
        Play("hold 1 q,left shift");
        Assert.Equal(5, linkun.position.x, 2);
        Assert.Equal(0.03f, Program.stamina.slider.value, 3);
        Assert.Equal(1, Program.stamina.Canvasgroup.alpha);
    }

    [Fact]
    public void HealthComesBackThreeEveryThreeSecondsUpToHundred()
    {
        // The Ennemy hit takes 5 and the Goblin hit takes 3, so 100 - 5 - 3 = 92. About three
        // seconds in, 3 points come back and the bar reads 95.
        Play("touch Ennemy", "wait 1.6", "touch Goblin");
        Assert.Equal(92, Program.health.Health);
        Play("wait 1.4");
        Assert.Equal(95, Program.health.slider.value);
        Assert.Equal(100, Program.health.slider.maxValue);
        Play("wait 3", "wait 3.1");
        Assert.Equal(98, Program.health.slider.value);
    }

    [Fact]
    public void EnemyChasesOnlyWhenNearOnBothAxes()
    {
        // Six units apart on y but level on x, the goblin stays put. From 4 units away on x, it
        // closes 3 units in a second, from 20 to 17.
        linkun.position = new Vector3(20, 6);
        Play("wait 1");
        Assert.Equal(new Vector3(20, 0), goblin.position);
        linkun.position = new Vector3(16, 0);
        Play("wait 1");
        Assert.Equal(17, goblin.position.x, 2);
    }

    [Fact]
    public void EnemyHitsLinkunOnceInOneAndAHalfSeconds()
    {
        // Repeated touches within the cooldown, plus a touch by the sword, cost only one hit of 5
        // in total; after 1.5 s another touch costs 5 more.
        Play("touch Ennemy", "touch Ennemy", "touch Ennemy Sword");
        Assert.Equal(95, Program.health.slider.value);
        Play("wait 1.5", "touch Ennemy");
        Assert.Equal(90, Program.health.Health);
    }

    [Fact]
    public void GoblinHitsOnlyLinkun()
    {
        // Only the touch by Linkun costs 3; the sword's touch costs nothing.
        Play("touch Goblin Sword", "touch Goblin");
        Assert.Equal(97, Program.health.slider.value);
    }

    [Fact]
    public void HelpMenuKeys()
    {
        // Each press is held for one frame and released in the next. Key 2 shows the menu, and
        // keys 1 and & hide it again.
        Play("press 2");
        Assert.Equal(1, Program.help.CanvasGroup.alpha);
        Play("press 1");
        Assert.Equal(0, Program.help.CanvasGroup.alpha);
        Play("press 2");
        Assert.Equal(1, Program.help.CanvasGroup.alpha);
        Play("press &");
        Assert.Equal(0, Program.help.CanvasGroup.alpha);
    }

    [Fact]
    public void VillagerTellsOfThePrincessThenPointsToTheMayor()
    {
        // The first line shows at once, the next about 2 s later, and the box is hidden by about 6
        // s. A second click gives a short line pointing to the mayor, which is hidden again after
        // 2.1 s.
        Play("click Villager");
        Assert.EndsWith("kidnapped", Program.text.text.text);
        Assert.Null(GameObject.Find("Hint"));
        Play("wait 2.1");
        Assert.StartsWith("Please help us", Program.text.text.text);
        Play("wait 4");
        Assert.Equal(0, Program.text.CanvasGroup.alpha);
        Play("click Villager");
        Assert.Equal("Please go to the southwest and talk to the mayor", Program.text.text.text);
        Assert.Equal(1, Program.text.CanvasGroup.alpha);
        Play("wait 2.1");
        Assert.Equal(0, Program.text.CanvasGroup.alpha);
    }

    [Fact]
    public void MayorShowsTheSword()
    {
        // The sword starts at z 1 and is expected at z 0 once the second line has shown for a
        // second. A later click removes the Hint object again.
        Play("click Mayor");
        Assert.StartsWith("Hello There", Program.text.text.text);
        Play("wait 4.1");
        Assert.StartsWith("There is a goblin village", Program.text.text.text);
        Assert.Equal(1, sword.position.z);
        Play("wait 1");
        Assert.Equal(0, sword.position.z);
        Assert.NotNull(GameObject.Find("Hint"));
        Play("wait 4", "click Mayor");
        Assert.Null(GameObject.Find("Hint"));
        Assert.Equal("Please go to the East and Kill them", Program.text.text.text);
        Play("wait 2.1");
        Assert.Equal(0, Program.text.CanvasGroup.alpha);
    }

    [Fact]
    public void SwordIsPickedUpOnlyNearLinkun()
    {
        // At first Linkun is not near enough to pick up the sword. Walking left for 3 s puts him
        // at (-9, 0), above the sword at (-9, -10). After the pick-up, walking right to x -6
        // carries the sword 1.33 units to his right and 1.49 units below him.
        Play("click Sword");
        Assert.Null(sword.parent);
        Play("hold 3 q", "click Sword", "hold 1 d");
        Assert.Equal(linkun, sword.parent);
        Assert.Equal(-6 + 1.33f, sword.position.x, 2);
        Assert.Equal(-1.49f, sword.position.y, 2);
    }

    [Fact]
    public void GuardWarnsOnlyLinkun()
    {
        // A touch by the sword leaves the text box hidden; only Linkun's touch shows the warning,
        // which hides again after about 2 s.
        Play("touch Guard Sword");
        Assert.Equal(0, Program.text.CanvasGroup.alpha);
        Play("touch Guard");
        Assert.StartsWith("Hey you", Program.text.text.text);
        Assert.Equal(1, Program.text.CanvasGroup.alpha);
        Play("wait 2.1");
        Assert.Equal(0, Program.text.CanvasGroup.alpha);
    }

    [Fact]
    public void PortalTeleportsOnAnyContact()
    {
        // The portal moves Linkun to its target (40, 0) even when the goblin, not Linkun, touches
        // it.
        Play("touch Portal Goblin");
        Assert.Equal(new Vector3(40, 0), linkun.position);
    }

    [Fact]
    public void DoorTakesLinkunHome()
    {
        Play("touch Door");
        Assert.Equal(new Vector3(-976.4f, -57.229347f, 0), linkun.position);
    }

    [Fact]
    public void TextBoxStartsHidden()
    {
        Assert.Equal(0, Program.text.CanvasGroup.alpha);
        Assert.Equal(" t", Program.text.text.text);
    }

    [Fact]
    public void PlaceholderVillagerLogsAndUnknownLinesAreSaid()
    {
        // Captures console output: the Pnj click writes its message, then Play's two fallbacks
        // report the bad lines. The expected text joins lines with \n, which matches
        // Console.WriteLine only where the newline is \n.
        var output = new StringWriter();
        System.Console.SetOut(output);
        Play("click Pnj", "jump", "click Nobody");
        Assert.Equal("aôkae^k\nno such command: jump\nno such object: click Nobody\n", output.ToString());
    }
}
