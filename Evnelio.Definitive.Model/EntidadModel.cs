/*
 * Entity record with type, code, business name, document type id, address and an optional country
 * id.
 */
namespace Evnelio.Definitive.Model
{
    public class EntidadModel
    {
        public string ent_tipo { get; set; }
        public string ent_codigo { get; set; }
        public string ent_raz_soc { get; set; }
        public string tip_doc_id { get; set; }
        public string ent_direccion { get; set; }
        public int? pa_iid_pais { get; set; }
    }
}
