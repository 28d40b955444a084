namespace WpfExt
{
    /// <summary>
    /// A settings panel that carries its own binder; the frame and the settings dialog reach it
    /// through this to load, check and store the panel's fields.
    /// </summary>
    public interface IBindEnabler
    {
        SplitWpfControlBindObject getBindObject();
    }
}
