using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Model;
using Newtonsoft.Json.Linq;

namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
{
    public class PlanContableService
    {
        private readonly ApiClient _apiClient;

        public PlanContableService()
        {
            _apiClient = new ApiClient(); // Inicializar ApiClient

        }
        /// <summary>
        /// A null id lists the whole chart of accounts; a non-null value narrows the route to
        /// that id.
        /// </summary>
        public async Task<List<PlanContableListaModel>> ObtenerPlanContableAsync(string id = null)
        {
            return await EnviarSolicitudAsync(async () =>
            {
                string endpoint = id != null ? $"cuenta_contable/{id}" : "cuenta_contable";

                var response = await _apiClient.GetAsync(endpoint);

                if (string.IsNullOrEmpty(response))
                    return new List<PlanContableListaModel>();

                // Parsear el JSON a JObject para manipularlo.
                var jsonObject = JObject.Parse(response);

                // Obtener el token "data".
                var dataToken = jsonObject["data"];
                // A single account arrives as an object under "data"; wrapping it in a one-element
                // array keeps deserialization into a list working.
                if (dataToken != null && dataToken.Type == JTokenType.Object)
                {
                    // Convertir el objeto en un arreglo, envolviéndolo en []
                    jsonObject["data"] = new JArray(dataToken);
                }

                // Convertir el JObject modificado a ApiResponse<T>
                var apiResponse = jsonObject.ToObject<ApiResponse<PlanContableListaModel>>();

                // Verificar si la lista está vacía
                if (apiResponse == null || apiResponse.Count == 0)
                    return new List<PlanContableListaModel>(); // Devolver lista vacía si no hay datos

                // Reached only when the wrapper reports a non-zero Count; a missing Data list
                // still falls back to an empty one.
                return apiResponse.Data ?? new List<PlanContableListaModel>();
            }, "obtener");
        }


        /// <summary>
        /// The account whose codigo is that text, or null where there is none.
        /// </summary>
        public async Task<PlanContableListaModel?> BuscarCuentaContableAsync(string codigo)
        {
            var cuentas = await ObtenerPlanContableAsync();
            return cuentas.FirstOrDefault(c => c.codigo.ToString() == codigo);
        }

        public async Task AgregarPlanContable(PlanContableCrudModelInsert planContable)
        {
            await RealizarPeticionAsync(() => _apiClient.PostAsync("cuenta_contable", planContable), "agregar");
        }

        /// <summary>
        /// The id is an int here, while deletion takes a string id.
        /// </summary>
        public async Task ActualizarPlanContable(int id, PlanContableCrudModelInsert planContable)
        {
            await RealizarPeticionAsync(() => _apiClient.PutAsync($"cuenta_contable/{id}", planContable), "actualizar");
        }

        public async Task EliminarPlanContable(string id)
        {
            await RealizarPeticionAsync(() => _apiClient.DeleteAsync($"cuenta_contable/{id}"), "eliminar");
        }
        /// <summary>
        /// Used for write requests whose response body is discarded; only whether the call throws
        /// matters.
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
        /// Used for reads that return a value; both wrappers discard the inner exception and keep
        /// only its message.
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
