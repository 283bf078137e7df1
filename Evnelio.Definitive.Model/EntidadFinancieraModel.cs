/*
 * Financial institution lookup pair: a string id and its description.
 */
namespace Evnelio.Definitive.Model
{
    public class EntidadFinancieraModel
    {
        public string ent_fin_id { get; set; }
        public string ent_fin_descri { get; set; }
    }
}
