/*
 * It derives from no base type, and its constructor does nothing.
 */
namespace Galaxy_AirJet.FirstWorld
{
    class SecondLevel
    {
        public SecondLevel()
        {

        }
    }
}
