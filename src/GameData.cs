/*
 * Holds fixed stats, prices and colors for four cars as static tables. Each per-car array has four
 * entries. The public jagged arrays index a stat first by car and then by entry, so carSpeed[3][0]
 * reads 205 from car3MaxSpeed. Callers read these tables directly, and nothing here computes
 * values.
 */
using UnityEngine;

public class GameData
{
	/// <summary>
	/// The coin count Player starts with when nothing is saved.
	/// </summary>
	public const int defaultCoins = 50000;
    public const int priceOfRoad2 = 20000;

    //~~~~~~~~~~~~~~color~~~~~~~~~~~~~
    static Color car0Color0 = new Color(1, 0, 0, 1); // red
	static Color car0Color1 = new Color(1, 0.851f, 0.000f, 1); // yellow
	static Color car0Color2 = new Color(1, 1, 1, 1); // white
	static Color car0Color3 = new Color(0.153f, 0.3843f, 0.9411f, 1); // blue
	//~~~~~~~~~~~~~color~~~~~~~~~~~~~
	//~~~~~~~~~~~~~speed~~~~~~~~~~~~~
	static float[] car0MaxSpeed = new float[] { 150, 170, 190, 220 };

	static float[] car1MaxSpeed = new float[] { 150, 170, 190, 220 };

	static float[] car2MaxSpeed = new float[] { 150, 170, 190, 220 };

	static float[] car3MaxSpeed = new float[] { 205, 165, 180, 205 };
	//~~~~~~~~~~~~~speed~~~~~~~~~~~~~
	//~~~~~~~~~~~~~handling~~~~~~~~~~~~~
	static float[] car0Brake = new float[] { 15, 11, 13, 15 };
	static float[] car1Brake = new float[] { 17, 12, 15, 17 };
	static float[] car2Brake = new float[] { 18, 13, 15.5f, 18 };
	static float[] car3Brake = new float[] { 18.5f, 13.5f, 16.5f, 18.5f };
	//~~~~~~~~~~~~~handling~~~~~~~~~~~~~

	//油量
	static float[] car0Fuel = new float[] { 8, 4, 6, 8 };
	static float[] car1Fuel = new float[] { 9, 5, 7, 9 };
	static float[] car2Fuel = new float[] { 9.5f, 6, 8f, 9.5f };
	static float[] car3Fuel = new float[] { 10, 6.5f, 8.5f, 10 };

	//加速度
	static float[] car0Acc = new float[] { 6, 4, 5, 6 };
	static float[] car1Acc = new float[] { 6.5f, 4.5f, 5.5f, 6.5f };
	static float[] car2Acc = new float[] { 7, 5, 6, 7 };
	static float[] car3Acc = new float[] { 7.5f, 5.5f, 6.5f, 7.5f };

	/// <summary>
	/// Static initializers run in textual order, so the per-car arrays above must stay declared
	/// before these tables or the tables would hold nulls. Each row is the same array object as its
	/// car field, so writing through carSpeed also changes car0MaxSpeed and the rest.
	/// </summary>
	public static float[][] carSpeed = new float[][] { car0MaxSpeed, car1MaxSpeed, car2MaxSpeed, car3MaxSpeed };
	public static float[][] carBrake = new float[][] { car0Brake, car1Brake, car2Brake, car3Brake };
	public static float[][] carFuel = new float[][] { car0Fuel, car1Fuel, car2Fuel, car3Fuel };
	public static float[][] carAcc = new float[][] { car0Acc, car1Acc, car2Acc, car3Acc };
	/// <summary>
	/// Four prices, one per index, matching the four rows of the stat tables.
	/// </summary>
	public static int[] price = new int[] { 1000, 7000, 13000, 13000 };
	public static Color[] carColors = new Color[] { car0Color0, car0Color1, car0Color2, car0Color3 };
}
