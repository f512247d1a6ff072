/*
 * Event visibility states with explicit values: hidden is 1 and revealed is 2.
 */
namespace GooglePlayGames.BasicApi.Events
{
    public enum EventVisibility
    {
        Hidden = 1,
        Revealed = 2
    }
}
