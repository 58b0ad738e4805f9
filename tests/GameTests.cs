/*
 * Runs the game's entry point on typed frames and checks what it prints. Run puts strings in place
 * of console input and output, so the stub's Start loop ends when the frames run out and then
 * lists every graphic's last position. The writer stays in a static field, so a later test can
 * read what direct calls print after Run.
 */
using Galaxy_AirJet.FirstWorld;
using Xunit;

namespace Galaxy_AirJet.Tests
{
    /// <summary>
    /// Starts the game as Program does, one typed line a frame, and reads what it prints.
    /// </summary>
    public class GameTests
    {
        static StringWriter output;

        static string[] Run(string frames)
        {
            Console.SetOut(output = new StringWriter());
            Console.SetIn(new StringReader(frames));
            typeof(FirstLevel).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            return output.ToString().Split('\n');
        }

        [Fact]
        public void StartOpensTheWindowAndListsTheLastFrame()
        {
            var lines = Run("Down\n");
            Assert.Equal(new[] { "plays PowerBots.wav", "Galaxy AirJet: 467x263 shown at 934x526", "bg.jpg at 0,0", "jet.png at 0,2", "jet.png at 447,0" }, lines[..5]);
        }

        [Fact]
        public void ArrowsAndWSMoveTheJetTwoPixelsAFrameInsideTheWindow()
        {
            // Up at the top leaves Y at 0, then Down, S, S, Up and W take it through 2, 4, 6, 4
            // and 2.
            Assert.Contains("jet.png at 0,2", Run("Up\nDown\nS\nS\nUp\nW\n"));
            // 120 held frames at two pixels would reach 240, but the jet stops at 200.
            Assert.Contains("jet.png at 0,200", Run(string.Concat(Enumerable.Repeat("Down\n", 120))));
        }

        [Fact]
        public void SpaceFiresOneBulletFromTheJetMovingRight()
        {
            // Space held on two frames counts as pressed only on the first, since KeyPressed needs
            // the key up the frame before; the color filter leaves out the streaks.
            var bullets = Run("Down\nSpace\nSpace\n").Where(line => line.StartsWith("bullet_2.png") && !line.EndsWith("black"));
            Assert.Equal(new[] { "bullet_2.png at 55,26" }, bullets);
        }

        [Fact]
        public void EachFrameAddsABlackStreakPastTheRightEdgeMovingLeft()
        {
            // Each line splits into file, "at", X, Y, "tinted" and "black", so index 2 is X and
            // index 3 is Y.
            var streaks = Run("\n\n").Where(line => line.EndsWith(" tinted black")).Select(line => line.Split(' ', ','));
            Assert.Equal(new[] { "464", "469" }, streaks.Select(streak => streak[2]));
            Assert.All(streaks, streak => Assert.True(float.Parse(streak[3]) is >= 0 and < 263));
            // After 200 frames only 98 streaks are still listed, so not every streak added stays
            // in the scene.
            Assert.Equal(98, Run(new string('\n', 200)).Count(line => line.EndsWith("black")));
        }

        [Fact]
        public void MusicPlaysAtTheStartAndAgainOnceItHasEnded()
        {
            // Played by the start, by this level, and once more after it has ended.
            Run("");
            var level = new FirstLevel();
            level.Update();
            // The second Update comes 1.1 seconds of wall-clock time later, which the stub's
            // IsPlaying compares with the wav's length.
            Thread.Sleep(1100);
            level.Update();
            // Splitting on "plays" gives one more piece than there are occurrences.
            Assert.Equal(3, output.ToString().Split("plays").Length - 1);
        }
    }
}
