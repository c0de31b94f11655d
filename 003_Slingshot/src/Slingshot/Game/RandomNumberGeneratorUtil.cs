namespace Slingshot.Game
{
using UnityEngine;
using System.Collections.Generic;

public class RandomNumberGeneratorUtil
{
	public RandomNumberGeneratorUtil ()
	{
	}
	
	private static System.Random _rnd = new System.Random();
	private static BetterList<uint> _fixedRollsQueue;

	public static float getRandom()
	{
		return UnityEngine.Random.value;
	}
	
	public static int getNextInt(int n)
	{
		return _rnd.Next(n);
	}

	public static int getRandomIntInRange(int min, int max)
	{
		// max is inclusive. For example, min 3 and max 5 gives 3 plus Next(3), which is 3, 4 or 5.
		int result = min + getNextInt(max - min + 1);
		return result;
	}

	public static uint getRandomNumberInRange(uint min, uint max)
	{
		// Truncation leaves max almost never reached. For example, min 0 and max 10 returns 0 to
		// 9, or 10 only when the value is exactly 1.
		return min + (uint)((float)(max - min) * getRandom());
	}
	
	public static uint getRandomIndexWithUintWeight(BetterList<uint> weights)
	{
		// Sum up weights then generate a random number that is less than that number
		return getRandomIndexWithNumberWeight (weights);
	}

	public static uint getRandomIndexWithNumberWeight(BetterList<uint> weights)
	{
		// Sum up weights then generate a random number that is less than that number
		uint max = 0;
		foreach (uint weight in weights)
		{
			max += weight;
		}
		// num lies in 0 to max inclusive. For example, weights {2,3} give max 5: num 0 to 1 picks
		// index 0 and 2 to 4 picks index 1. At num 5 the index equals weights.size, past the end.
		uint num = getRandomNumberInRange(0, max);
		
		// go subtracting weights until you dip below zero.
		int i = 0;
		for (; i < weights.size && num >= weights[i]; num -= weights[i++]);
		
		return (uint)i;
	}
	
	public static uint getRandoIndexWithArrayWeight(List<uint> weights)
	{
		// Sum up weights then generate a random number that is less than that number
		uint max = 0;
		foreach (uint weight in weights)
		{
			max += weight;
		}
		uint num = getRandomNumberInRange(0, max);
		
		// go subtracting weights until you dip below zero.
		int i = 0;
		for (; i < weights.Count && num >= weights[i]; num -= weights[i++]);
		
		return (uint)i;
	}
	
	public static uint getRandomIndexWithWeightedObject<T>(BetterList<T> weights) where T : WeightedObject
	{
		uint max = 0;
		foreach (T weight in weights)
		{
			if (weight != null) { max += weight.weight; }
		}
		// num lies in 0 to max - 1, and null entries are skipped. For example, weights {null,2,3}
		// with num 3 gives index 2.
		uint num = (uint) getNextInt((int) max);
		
		// go subtracting weights until you dip below zero.
		int i = 0;
		for (; weights[i]==null || num >= weights[i].weight; i++)
		{
			if (weights[i] != null) { num -= weights[i].weight; }
		}
		
		return (uint)i;
	}

	public static int getRandomIndexWithWeightedObject<T>(List<T> weights) where T : WeightedObject
	{
		// Sum up weights then generate a random number that is less than that number
		uint max = 0;
		foreach (T weightedObject in weights)
		{
			if (weightedObject != null) { max += weightedObject.weight; }
		}
		uint num = (uint) getNextInt((int) max);
		
		// go subtracting weights until you dip below zero.
		int i = 0;
		for (; weights[i]==null || num >= weights[i].weight; i++)
		{
			if (weights[i] != null) { num -= weights[i].weight; }
		}
		
		return i;
	}
	
	/// <summary>
	/// Replaces any earlier rolls. clearFixedRolls also creates the list on first use.
	/// </summary>
	public static void setFixedRolls(BetterList<uint> fixedRolls)
	{
		clearFixedRolls();
		foreach (uint value in fixedRolls)
		{
			_fixedRollsQueue.Add(value);
		}
	}

	public static void clearFixedRolls()
	{
		if (_fixedRollsQueue == null)
		{
			_fixedRollsQueue = new BetterList<uint>();
		}
		_fixedRollsQueue.size = 0;
	}
}
}
