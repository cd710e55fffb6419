using PreviewLabs;

/// <summary>
/// One of the four cars. Its lock state and colour are kept across runs; its stats are GameData's
/// rows at [id][colour].
/// </summary>
public class Car
{
	public const string STR_LOCKED = "STR_CAR_LOCKED";
	public const string STR_COLOR = "STR_CAR_COLOR";

	public int id;
	public string name;
	public int price;

	public Car(int id)
	{
		this.id = id;
		name = "CarOK" + id;
		price = GameData.price[id];
	}

	/// <summary>
	/// Car 0 starts unlocked; a bought car stays unlocked.
	/// </summary>
	public bool Locked
	{
		get { return PlayerPrefs.GetInt(STR_LOCKED + id, id == 0 ? 0 : 1) == 1; }
		set { PlayerPrefs.SetInt(STR_LOCKED + id, value ? 1 : 0); }
	}

	/// <summary>
	/// 0 to 3, an index into GameData.carColors and into each stat row.
	/// </summary>
	public int colorIndex
	{
		get { return PlayerPrefs.GetInt(STR_COLOR + id, 0); }
		set { PlayerPrefs.SetInt(STR_COLOR + id, value); }
	}

	public float MaxSpeed
	{
		get { return GameData.carSpeed[id][colorIndex]; }
	}

	public float Brake
	{
		get { return GameData.carBrake[id][colorIndex]; }
	}

	public float Fuel
	{
		get { return GameData.carFuel[id][colorIndex]; }
	}

	public float Acc
	{
		get { return GameData.carAcc[id][colorIndex]; }
	}

	/// <summary>
	/// The colour whose value in the stat table is the next above the current one, or -1 when
	/// none is.
	/// </summary>
	public int UpColor(float[][] table)
	{
		float[] row = table[id];
		int up = -1;
		for (int i = 0; i < row.Length; i++)
		{
			if (row[i] > row[colorIndex] && (up == -1 || row[i] < row[up]))
			{
				up = i;
			}
		}
		return up;
	}
}
