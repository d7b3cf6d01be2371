/// <summary>
/// How converted files are named
/// </summary>
public enum RenameOptions
{
    KeepOriginalName = 0,
    /// <summary>
    /// Name built from Prefix, a number counted from StartNumber padded to NumberLength, and Postfix
    /// </summary>
    Rename = 1
}
