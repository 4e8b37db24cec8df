/// <summary>
/// The game's modes; the tutorials run in MoShi_NeiBu.
/// </summary>
public enum MoShi
{
	MoShi_NeiBu
}
