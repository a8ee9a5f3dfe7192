// Stand-in for ChartboostSDK.Chartboost (Chartboost ads): no ad is ever showing.
namespace ChartboostSDK
{
    public static class Chartboost
    {
        public static bool isImpressionVisible() => false;
    }
}
