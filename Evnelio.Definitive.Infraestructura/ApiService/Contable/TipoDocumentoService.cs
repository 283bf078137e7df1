/*
 * Lists, creates, updates and deletes identity document types on the tipo_docum_identidad route
 * through one ApiClient per instance. Reads go through EnviarSolicitudAsync and writes through
 * RealizarPeticionAsync. Both wrappers await the delegate and rethrow any failure with a message
 * naming the action, but the write wrapper discards the response text. The read wraps a single
 * data object into an array, then returns an empty list when the parsed response reports a Count
 * of zero, before it reads Data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Model;
using Newtonsoft.Json.Linq;

namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
{
    public class TipoDocumentoService
    {
        private readonly ApiClient _apiClient;

        public TipoDocumentoService()
        {
            _apiClient = new ApiClient(); // Inicializar ApiClient

        }
        /// <summary>
        /// A null id lists all identity document types; otherwise the id narrows the route.
        /// </summary>
        public async Task<List<TipoDocumentoModel>> ObtenerAsync(string id = null)
        {
            return await EnviarSolicitudAsync(async () =>
            {
                string endpoint = id != null ? $"tipo_docum_identidad/{id}" : "tipo_docum_identidad";

                var response = await _apiClient.GetAsync(endpoint);

                // A null or empty body returns an empty list before JObject.Parse, which would
                // otherwise throw.
                if (string.IsNullOrEmpty(response))
                    return new List<TipoDocumentoModel>();

                // Parsear el JSON a JObject para manipularlo.
                var jsonObject = JObject.Parse(response);

                // Obtener el token "data".
                var dataToken = jsonObject["data"];
                // For example, {"data":{...}} becomes {"data":[{...}]}, so one record and many
                // records both end up in the Data list. An array or a missing key is left as it
                // is.
                if (dataToken != null && dataToken.Type == JTokenType.Object)
                {
                    // Convertir el objeto en un arreglo, envolviéndolo en []
                    jsonObject["data"] = new JArray(dataToken);
                }

                // Convertir el JObject modificado a ApiResponse<T>
                var apiResponse = jsonObject.ToObject<ApiResponse<TipoDocumentoModel>>();

                // Verificar si la lista está vacía
                if (apiResponse == null || apiResponse.Count == 0)
                    return new List<TipoDocumentoModel>(); // Devolver lista vacía si no hay datos

                // Reached only when Count is nonzero. Count is checked before Data, so a zero
                // Count returns an empty list even when data holds items, and a null Data still
                // gives an empty list.
                return apiResponse.Data ?? new List<TipoDocumentoModel>();
            }, "obtener");
        }


        public async Task Agregar(TipoDocumentoModel tipoDocumento)
        {
            await RealizarPeticionAsync(() => _apiClient.PostAsync("tipo_docum_identidad", tipoDocumento), "agregar");
        }

        public async Task Actualizar(TipoDocumentoModel tipoDocumento)
        {
            // The route id comes from tipoDocumento.tip_doc_id, so the model must carry its id
            // before this call.
            await RealizarPeticionAsync(() => _apiClient.PutAsync($"tipo_docum_identidad/{tipoDocumento.tip_doc_id}", tipoDocumento), "actualizar");
        }

        public async Task Eliminar(string id)
        {
            // The id only forms the route; no body is sent.
            await RealizarPeticionAsync(() => _apiClient.DeleteAsync($"tipo_docum_identidad/{id}"), "eliminar");
        }
        /// <summary>
        /// Used by the three writes. The string that the ApiClient call returns is awaited and
        /// dropped.
        /// </summary>
        private async Task RealizarPeticionAsync(Func<Task<string>> peticion, string accion)
        {
            try
            {
                await peticion();
            }
            catch (Exception ex)
            {
                throw new Exception($"Error al {accion} entidad financiera: {ex.Message}");
            }
        }

        /// <summary>
        /// Generic so the read can return its list through the same try/catch. A failed read
        /// surfaces as "Error al obtener la entidad financiera: &lt;message&gt;".
        /// </summary>
        private async Task<T> EnviarSolicitudAsync<T>(Func<Task<T>> solicitud, string accion)
        {
            try
            {
                return await solicitud();
            }
            catch (Exception ex)
            {
                throw new Exception($"Error al {accion} la entidad financiera: {ex.Message}");
            }
        }
    }
}
