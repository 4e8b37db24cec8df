/// <summary>
/// The game's shared state, which the scripts read and set.
/// </summary>
public class Data
{
	public static int descCount ;  // how often the tutorial's first description has been shown

	public static int ShiYongQiang ;  // the gun in use; 9 and 10 are the scoped guns

	public static MoShi MoShi ;  // the mode being played
}
