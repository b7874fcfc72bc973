// A plain stand-in for Unity Ads, which can't be had here: it shows nothing. It records the
// initialisation with its game id and counts the ads shown, so that a run can see them.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static string gameId;
        public static int shown;

        public static void Initialize(string gameId)
        {
            Advertisement.gameId = gameId;
        }

        public static void Show()
        {
            shown++;
        }
    }
}
