/// <summary>
/// The game's shared state, which the scripts read and set.
/// </summary>
public class Data
{
	public static int descCount ;  // the tutorial shows step 0 only while this is below 1

	public static int ShiYongQiang ;  // the gun in use; the tutorial's aim steps wait for 9 or 10

	public static MoShi MoShi ;  // the mode being played
}
