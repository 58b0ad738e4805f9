/*
 * Draws a bullet image and flies it rightward, 5 pixels per update.
 */
using Otter;

namespace Galaxy_AirJet.FirstWorld
{
    class Bullet : Entity
    {
        public Bullet(float x, float y) : base(x, y)
        {
            AddGraphic(new Image("bullet_2.png"));
        }

        public override void Update()
        {
            base.Update();
            this.X = this.X + 5f;
            // Removed once its left edge passes the window width, so it is fully off screen.
            if (this.X > Game.Instance.Width)
            {
                RemoveSelf();
            }
        }
    }
}
