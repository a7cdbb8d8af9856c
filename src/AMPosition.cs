/// <summary>
/// Offers only the centred top and bottom positions, with no corner values.
/// </summary>
public enum AMPosition
{
    /// <summary>
    /// Positions the view at the top, centered horizontally.
    /// </summary>
    Top,

    /// <summary>
    /// Positions the view at the bottom, centered horizontally.
    /// </summary>
    Bottom
}
