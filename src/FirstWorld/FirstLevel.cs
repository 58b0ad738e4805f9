using Otter;

// This is the first level of the game. Yay!!!

namespace Galaxy_AirJet.FirstWorld
{
    class FirstLevel : Scene
    {
        /// <summary>
        /// Places the enemy 20 pixels inside the right edge of the window.
        /// </summary>
        public Enemy Bob = new Enemy(Game.Instance.Width - 20, 0);
        Image BG = new Image("bg.jpg"); // Background Image
        Sound musicBG = new Sound("PowerBots.wav");
        public float plrMovementSpeed = 2f;

        public Image Jet = new Image("jet.png");
        public  FirstLevel() : base()
        {
            AddGraphic(BG);
            AddGraphic(Jet);
            Add(Bob);
            musicBG.Play();
        }

        public override void Update()
        {
            base.Update();

            for (int i = 0; i < 1; i++) // Makes the Moving Background
            {
                // Starts 2 pixels past the right edge so each streak slides in from off screen.
                Add(new MovingBackground(Game.Instance.Width + 2, Rand.Float(Game.Instance.Height)));
            }

            // Input for the player to move down and up

            if ((Input.KeyDown(Key.Down) ||  Input.KeyDown(Key.S)) && Jet.Y < Game.Instance.Height - 64)
            {
                Jet.Y = Jet.Y + plrMovementSpeed;
            }
            else if ((Input.KeyDown(Key.Up) || Input.KeyDown(Key.W)) && Jet.Y > 0)
            {
                Jet.Y = Jet.Y - plrMovementSpeed;
            }

            if (Input.KeyPressed(Key.Space))
            {
                // Starts the bullet 50 pixels ahead of the jet, vertically centred for a
                // 16-pixel-tall bullet.
                Add(new Bullet(Jet.X + 50, Jet.Y + Jet.HalfHeight - 8));
            }

            // Restarts the music whenever it ends, so it keeps looping.
            if (!musicBG.IsPlaying)
            {
                musicBG.Play();
            }
        }
    }
}
