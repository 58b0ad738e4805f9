using Otter;

namespace Galaxy_AirJet.FirstWorld
{
    class MovingBackground : Entity
    {
        public MovingBackground(float x, float y) : base(x, y)
        {
            // Each streak reuses the bullet image tinted black instead of loading its own art.
            Image img = new Image("bullet_2.png");
            img.Color = Color.Black;
            AddGraphic(img);
        }

        public override void Update()
        {
            base.Update();
            // Moves 5 pixels left per update and is removed once fully off screen.
            this.X = this.X - 5f;
            if (this.X < -16)
            {
                RemoveSelf();
            }
        }
    }
}
