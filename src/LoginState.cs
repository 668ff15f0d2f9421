/// <summary>
/// One static platform type, shared by every reader.
/// </summary>
public class LoginState
{
    public static int platformType;
}
