/// <summary>
/// Weapon tables, one row per weapon (ids 0 and 1) and one column per upgrade level. A purchase at
/// level L costs column L and gives the charges of column L + 1, so chargesLevels has one column
/// more than the cost tables.
/// </summary>
public class WeaponsDataSetted {

	public static int[,] costGoldLevels = {
		{10, 20, 30, 40, 50},
		{20, 30, 40, 50, 60}
	};

	public static int[,] costPlasmaLevels = {
		{50, 100, 150, 200, 250},
		{100, 150, 200, 250, 300}
	};

	public static int[,] chargesLevels = {
		{5, 6, 7, 8, 9, 10},
		{5, 6, 7, 8, 9, 10}
	};
}
