/// <summary>
/// Six kinds of clickable object: three baskets and three apples.
/// </summary>
public enum Type
{
    BasketGreen,
    BasketRed,
    BasketDead,
    AppleRed,
    AppleGreen,
    AppleDead
}
