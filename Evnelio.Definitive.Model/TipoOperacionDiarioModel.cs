/*
 * Pairs a display name with an integer value for journal operation types.
 */
namespace Evnelio.Definitive.Model
{
    public class TipoOperacionDiarioModel
    {
        public string nombre { get; set; }
        public int valor { get; set; }
    }
}
