/// <summary>
/// The player's progress that every menu and mission shares. SavedVariables loads and saves it.
/// </summary>
public class Variables {

	public static int playerMoney;
	public static int playerMoneyGained;
	public static int totalGernades;
	public static int totalHealthPacks;

	public static float SensitivityValue;
	public static float SmoothnessValue;
}
