/// <summary>
/// Holds the selected year and month as strings shared by the whole process; both start empty.
/// </summary>
public static class VariablesGlobales
{
    public static string Año { get; set; } = string.Empty;
    public static string Mes { get; set; } = string.Empty;

    // Método para reiniciar todas las variables
    public static void ReiniciarVariables()
    {
        Año = "";
        Mes = "";
    }
}
