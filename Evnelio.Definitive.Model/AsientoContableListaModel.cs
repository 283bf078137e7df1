/*
 * Adds the entry id asc_id to the inherited header fields.
 */
namespace Evnelio.Definitive.Model
{
    public class AsientoContableListaModel: AsientoContableCrudModel
    {
        public int asc_id { get; set; }
    }
}
