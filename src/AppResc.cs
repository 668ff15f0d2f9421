/// <summary>
/// Resource paths of the two item unit prefabs, 64R and 42R.
/// </summary>
public class AppResc
{
    public const string uiItemUnit64R = "Item/ItemUnit64R";
    public const string uiItemUnit42R = "Item/ItemUnit42R";
}
