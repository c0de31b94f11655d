/// <summary>
/// Which trigger actions a resolve request runs, sent as an int under "TriggerActionResolvePrefix"; the cheat menu asks for the test ones.
/// </summary>
public enum ResolveTriggerPrefix
{
	TEST
}
