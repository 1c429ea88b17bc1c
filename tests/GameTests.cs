/*
 * Starts the built game as a separate dotnet process, types the given moves into it and checks
 * what it prints. The theory cases check how the output ends, and the jump test compares three
 * whole runs against each other. The last test skips the process and drives the engine stubs in
 * this process, registering the game manager and reading the loaded scene.
 */
using System.Diagnostics;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    // What the game prints for the moves typed
    static string Play(params string[] moves)
    {
        using Process game = Process.Start(new ProcessStartInfo("dotnet", "Game.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
        // Each move becomes one input line, and so one frame in the game.
        game.StandardInput.WriteLine(string.Join("\n", moves));
        // Closing input makes the game's ReadLine return null, which ends its loop, so ReadToEnd
        // does not wait forever.
        game.StandardInput.Close();
        return game.StandardOutput.ReadToEnd();
    }

    [Theory]
    [InlineData("Goal: 12\nDistance from Start: 3\nLook at An Object to Learn About It!", "1 0 0", "0 0 90", "0 1 0", "0 0 45")]
    [InlineData("when you touch it", "")]
    [InlineData("Trampoline!", "0 0 45")]
    [InlineData("each other", "0 0 -45")]
    [InlineData("(NOT WORKING)", "0 0 -90")]
    [InlineData("you win!", "1 0 0", "1 0 0", "", "")]
    [InlineData("Disappearing Block is gone", "1 0 0", "1 0 0", "")]
    [InlineData("PairCan is gone\nPairCan is gone", "", "")]
    [InlineData("Scene: Game Over", "0 1 0", "0 1 0", "", "")]
    [InlineData("Scene: You Win", "1 0 0", "1 0 0", "1 0 0", "1 0 0", "", "")]
    public void MovesEndIn(string last, params string[] moves)
    {
        // Only the tail is compared, so the text printed for earlier moves does not matter.
        Assert.EndsWith(last + "\n", Play(moves));
    }

    [Fact]
    public void JumpOnlyOffTheFloor()
    {
        string jump = Play("jump", "", "");
        // A jump from the floor must change the output compared with standing still.
        Assert.NotEqual(Play("", "", ""), jump);
        // A second jump while still in the air must change nothing.
        Assert.Equal(jump, Play("jump", "jump", ""));
    }

    [Fact]
    public void GameManagerRegistersAndLoadsScenes()
    {
        Game_Manager manager = new GameObject("Game Manager").AddComponent<Game_Manager>();
        // A single frame is enough, because RunFrame calls Start on each behaviour that has not
        // started yet.
        Engine.RunFrame(1);
        Assert.Same(manager, Game_Manager.State);
        Game_Manager.State.Win();
        Assert.Equal("You Win", SceneManager.loaded);
        Game_Manager.State.Lose();
        Assert.Equal("Game Over", SceneManager.loaded);
    }
}
