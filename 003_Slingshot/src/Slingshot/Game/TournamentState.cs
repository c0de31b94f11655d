/*
 * Defines two shared named states, inactive and active; since the class does not override
 * equality, states compare by reference to these instances.
 */
namespace Slingshot.Game
{
    public class TournamentState
    {
        public static TournamentState INACTIVE = new TournamentState("inactive");
        public static TournamentState ACTIVE = new TournamentState("active");
        
        public string name { get; private set; }
        
        public TournamentState(string _name)
        {
            name = _name;
        }
    }
}
