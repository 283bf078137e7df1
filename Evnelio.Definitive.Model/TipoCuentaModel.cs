/*
 * Account-type lookup row: numeric id, name and description.
 */
namespace Evnelio.Definitive.Model
{
    public class TipoCuentaModel
    {
        public int tipo_cuenta_id { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
    }
}
