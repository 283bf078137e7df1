/*
 * Reads the analysis-type list from the tipo_analisis route and sends create, update and delete
 * requests to the entidad_financiera route, all through one ApiClient built in the constructor.
 * The read turns the response text directly into a list with JsonConvert. Each write builds its
 * body or route and hands the ApiClient call as a delegate to RealizarPeticionAsync, which awaits
 * it, drops the returned text and rethrows failures with the action name in the message.
 */
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


    namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
    {
        public class TipoAnalisisService
        {
            /// <summary>
            /// Shared by the read and all three writes of this instance.
            /// </summary>
            private readonly ApiClient _apiClient;

            public TipoAnalisisService()
            {
                _apiClient = new ApiClient(); // Inicializar ApiClient
            }

            public async Task<List<TipoAnalisisModel>> GetEntidadesTipoAnalisisAsync()
            {
                var response = await _apiClient.GetAsync("tipo_analisis"); // Usar el método GetAsync de ApiClient

                // This read expects a bare JSON array and has no wrapper around it, so
                // deserialization or request errors reach the caller unchanged.
                return JsonConvert.DeserializeObject<List<TipoAnalisisModel>>(response);
            }

            public async Task AgregarEntidadFinanciera(string ent_fin_id, string ent_fin_descri)
            {
                // Snake_case keys form the JSON body. The same ent_fin_id value also sets the
                // route on update.
                var data = new Dictionary<string, object>
                {
                    { "ent_fin_id", ent_fin_id },
                    { "ent_fin_descri", ent_fin_descri }
                };

                await RealizarPeticionAsync(() => _apiClient.PostAsync("entidad_financiera", data), "agregar");
            }

            public async Task ActualizarEntidadFinanciera(string ent_fin_id, string ent_fin_descri)
            {
                var data = new Dictionary<string, object>
                {
                    { "ent_fin_id", ent_fin_id },
                    { "ent_fin_descri", ent_fin_descri }
                };

                await RealizarPeticionAsync(() => _apiClient.PutAsync($"entidad_financiera/{ent_fin_id}", data), "actualizar");
            }

            public async Task EliminarEntidadFinanciera(string entFinId)
            {
                // Delete sends no body; the id only forms the route.
                await RealizarPeticionAsync(() => _apiClient.DeleteAsync($"entidad_financiera/{entFinId}"), "eliminar");
            }
            /// <summary>
            /// Awaits the delegate inside the try so that both sync and async failures are caught.
            /// Only ex.Message survives in the new exception.
            /// </summary>
            private async Task RealizarPeticionAsync(Func<Task<string>> peticion, string accion)
            {
                try
                {
                    await peticion();
                }
                catch (Exception ex)
                {
                    // For example, a failed update surfaces as "Error al actualizar entidad
                    // financiera: <message>".
                    throw new Exception($"Error al {accion} entidad financiera: {ex.Message}");
                }
            }
        }
    }
