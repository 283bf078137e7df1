/*
 * Document type with id, description, an integer size and two booleans, flag_requiere_pais and
 * flag_validar_tamanio_doc.
 */
namespace Evnelio.Definitive.Model
{
    public class TipoDocumentoModel
    {
        public string tip_doc_id { get; set; }
        public string tip_doc_descri { get; set; }
        public int tip_doc_tam { get; set; }
        public bool flag_requiere_pais { get; set; }
        public bool flag_validar_tamanio_doc { get; set; }
    }
}
