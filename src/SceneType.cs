/// <summary>
/// Scene kinds; AppScene loads a scene by the member's name.
/// </summary>
public enum SceneType
{
    LoginScene,
    MainScene,
}
