namespace Editor
{
    /// <summary>
    /// What a click on the map does: edit rooms and exits, or toggle the visibility list of the
    /// selected room.
    /// </summary>
    public enum EditMode
    {
        None,
        Edit,
        Visible
    }
}
