/// <summary>
/// Item effect kinds; ItemTBL can look items up by these.
/// </summary>
public enum ITEM_EFFECT_CATEGORY
{
    None,
    GameMoney,
}
