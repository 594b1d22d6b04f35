namespace Galtania.Framework.Registry
{
    /// <summary>
    /// Datenbankmodus von A3000 (Registrywert "DiMode"); 0 steht für einen fehlenden Wert.
    /// </summary>
    public enum A3000DatabaseMode : int
    {
        DI_ADO_SQL = 1
    }
}
