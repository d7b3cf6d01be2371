/// <summary>
/// Whether converted images are resized
/// </summary>
public enum ResizeType
{
    KeepSize = 0,
    /// <summary>
    /// Resize to TargetSize
    /// </summary>
    ResizeToTargetSize = 1
}
