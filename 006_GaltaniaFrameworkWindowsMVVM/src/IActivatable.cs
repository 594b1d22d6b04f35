namespace Galtania.Framework.Windows.MVVM
{
    /// <summary>
    /// Ein Objekt, das aktiviert und deaktiviert werden kann, z.B. mit seinem Fenster.
    /// </summary>
    public interface IActivatable
    {
        bool IsActive { get; set; }
    }
}
