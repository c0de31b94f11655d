/// <summary>
/// Immutable holder of a placement name, reward name and reward amount, exposed through getters;
/// for example, ("p", "coins", 5) makes ToString return "p : coins : 5".
/// </summary>
public class SupersonicPlacement
{

	private string rewardName;
	private int rewardAmount;
	private string placementName;
	
	public SupersonicPlacement (string pName, string rName, int rAmount) 
	{
		placementName = pName;
		rewardName = rName;
		rewardAmount = rAmount;
	}

	public string getRewardName()
	{
		return rewardName;
	}
	
	public int getRewardAmount()
	{
		return rewardAmount;
	}

	public string getPlacementName()
	{
		return placementName;
	}

	public override string ToString()
	{	
		return placementName + " : " + rewardName + " : " + rewardAmount;
	}
	
}
