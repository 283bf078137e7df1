/*
 * Holds process-wide settable values: an API base address, a token and a production flag, each
 * with a default.
 */
namespace Evnelio.Definitive.Infraestructura.Utilitarios
{
    public static class GlobalSettings
    {
        public static string ApiBaseUrl { get; set; } = "https://api.example/";
        public static string Token { get; set; } = string.Empty;
        public static bool IsProduccion { get; set; } = true;
    }
}
