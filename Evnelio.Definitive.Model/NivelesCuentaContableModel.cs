/*
 * Account-level lookup row: numeric id, name and description.
 */
namespace Evnelio.Definitive.Model
{
    public class NivelesCuentaContableModel
    {
        public int niveles_id { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
    }
}
