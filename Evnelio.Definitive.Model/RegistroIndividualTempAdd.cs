/*
 * Holds one temporary detail line, matching DetalleAsientoContableModel's fields but adding the
 * header id ascc_iid_asiento_cab and holding bimpo_id as a non-nullable int.
 */
using System;

namespace Evnelio.Definitive.Model
{
    public class RegistroIndividualTempAdd
    {
        public int cue_cont_id { get; set; }
        public int est_iid_estado_doc { get; set; }
        public decimal asc_nimporte_debe { get; set; }
        public decimal asc_nimporte_haber { get; set; }
        public decimal asc_ntipo_cambio { get; set; }
        /// <summary>
        /// Dates stay nullable and default to null when unset.
        /// </summary>
        public DateTime? asc_dfecha_contable { get; set; }
        public DateTime? asc_dfecha_registro_sistema { get; set; }
        public DateTime? asc_dfecha_modificacion { get; set; }
        public DateTime? asc_dfecha_anulacion { get; set; }
        /// <summary>
        /// String fields start as empty strings rather than null, so reading an unset one never
        /// yields null.
        /// </summary>
        public string asc_tglosa_asiento { get; set; } = string.Empty;

        public string periodo_codigo { get; set; } = string.Empty;

        public string tip_mon_id { get; set; } = string.Empty;

        public string usu_codigo_registro { get; set; }  = string.Empty;
        public string usu_codigo_modificacion { get; set; } = string.Empty;



        public int ascc_iid_asiento_cab { get; set; }

        public bool es_hijo { get; set; }
      
        public string ent_codigo { get; set; } = string.Empty;
        public string tip_cpbt_pag_id { get; set; } = string.Empty;
        public string ascc_vnumero_documento { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to 0 when unset, since unlike the detail model it cannot hold null.
        /// </summary>
        public int bimpo_id { get; set; }
    }
}
