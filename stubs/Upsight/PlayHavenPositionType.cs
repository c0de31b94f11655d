// Stands in for the PlayHaven plugin's PlayHavenPositionType: the named positions a placement can be shown at.
public class PlayHavenPositionType
{
    public enum Position { Gift, Backpack }
}
