/*
 * Register-book lookup pair of a string id and a description.
 */
namespace Evnelio.Definitive.Model
{
    public class LibroRegistroModel
    {
        public string libro_registro_id { get; set; }
        public string libro_registro_descripcion { get; set; }
    }
}
