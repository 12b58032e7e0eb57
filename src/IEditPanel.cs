namespace Editor
{
    /// <summary>
    /// A side panel of the editor: Init shows the fields of an object, Save writes them back.
    /// </summary>
    public interface IEditPanel
    {
        void Init(object obj);
        void Save(object obj);
    }
}
