/*
 * An entity showing the jet image that adds no behaviour beyond the base entity update.
 */
using Otter;

namespace Galaxy_AirJet.FirstWorld
{
    class Enemy : Entity
    {
        public Enemy(float x, float y) : base(x, y)
        {
            AddGraphic(new Image("jet.png"));
        }

        public override void Update()
        {
            base.Update();
        }
    }
}
