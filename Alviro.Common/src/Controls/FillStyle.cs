namespace Alviro.Common.Controls
{
    /// <summary>
    /// Background of a CustomizablePanel.
    /// </summary>
    public enum FillStyle
    {
        None,
        Solid,
        Gradient,
        LinearGradient,
        GradientMode,
        BackgroundImage
    }
}
