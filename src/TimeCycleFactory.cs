/*
 * Maps an integer game type to a new TimeCycleFile implementation, creating a fresh instance on
 * each call.
 */
namespace TimeCycle
{
    public class TimeCycleFactory
    {
        public TimeCycleFile createTimeCycle(int gameType)
        {
            switch (gameType)
            {
                case 0: //3
                    return new ThreeTimeCycle();
                case 1: //VC
                    return new VCTimeCycle();
                case 2: //SA
                    return new SATimeCycle();
                // Any value outside 0 to 2, including negatives, returns null, so callers must
                // check the result.
                default:
                    return null;
            }
        }
    }
}
