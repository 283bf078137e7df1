/*
 * Analysis-type lookup row: numeric id, name and description.
 */
namespace Evnelio.Definitive.Model
{
    public class TipoAnalisisModel
    {
        public int tipo_analisis_id { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
    }
}
