/*
 * Creates the Otter game window and starts play in the first level scene.
 */
using Galaxy_AirJet.FirstWorld;

namespace Galaxy_AirJet
{
    class Program
    {
        static void Main(string[] args)
        {
            // The window is 467 by 263 game pixels.
            Otter.Game game = new Otter.Game("Galaxy AirJet", 467, 263);

            // Draws each game pixel at double size, giving a 934 by 526 window.
            game.SetWindowScale(2.0f);

            game.Start(new FirstLevel());
        }
    }
    class StartScene: Otter.Scene
    {
        public StartScene() : base(0, 0)
        {

        }
    }
}
