/// <summary>
/// Card soldiers made now, and in all.
/// </summary>
public class GameSettingMng {

    public static ulong uGenerateMobNo;
    public static ulong uGenerateMobNoAll;
}
