namespace dalmetia
{
    /// <summary>Icon codes of the icon font loaded by FontImages.</summary>
    public enum FontIcons
    {
    }
}
