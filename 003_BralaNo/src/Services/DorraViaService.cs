/*
 * Adapts ApiClient to the app's domain. Each method awaits one client call and, where a mapper is
 * used, converts the response into domain models such as Result, User, Patient or Examination.
 * Downloaded files, PDF reports and the value from client creation come back unchanged. The client
 * request models for create and update are sent as they are. GetExaminationsByClientIdAsync is the
 * only method that filters what it returns.
 */
using DorraVia.Api.Abstract;
using DorraVia.Api.Client;
using BralaNo.Domain.Models;
using BralaNo.Services.Abstract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BralaNo.Mappers;

namespace BralaNo.Services
{
    public class DorraViaService : IDorraViaService
    {
        /// <summary>
        /// This single client instance serves every call, and ResetServerIp reconfigures this same
        /// instance.
        /// </summary>
        private ApiClient _api;

        public DorraViaService(IApiSettings apiSettings)
        {
            _api = new ApiClient(apiSettings);
        }


        public void ResetServerIp(IApiSettings apiSettings)
        {
            _api.ResetServerIp(apiSettings);
        }

        public async Task OpenSessionAsync(Login login)
        {
            // LoginMapper turns the domain login into the client's login entity before the session
            // is opened.
            await _api.OpenSessionAsync(LoginMapper.ToLoginEntity(login));
        }

        public async Task<Result> CloseSessionAsync()
        {
            // ResultMapper converts the client's response into the app's Result type; every method
            // here that returns Result uses the same conversion.
            return ResultMapper.ToResult(await _api.CloseSessionAsync());
        }


        public async Task<User> GetUserAsync()
        {
            return UserMapper.ToUser(await _api.GetUserAsync());
        }

        public async Task<byte[]> DownloadFileAsync(string fileName)
        {
            return await _api.DownloadFileAsync(fileName);
        }

        public async Task<Result> RequestPasswordRecoveryAsync(string phone)
        {
            return ResultMapper.ToResult(await _api.RequestPasswordRecoveryAsync(phone));
        }


        public async Task<List<Patient>> GetClientsAsync()
        {
            // Each raw client is mapped with PatientMapper.ToClient, and the server's order is
            // kept.
            return (await _api.GetClientsAsync()).Select(a => PatientMapper.ToClient(a))
                .ToList();
        }

        public async Task<int> CreateClientAsync(DorraVia.Api.Client.Models.Doctor.ClientCreateRequest client)
        {
            return await _api.CreateClientAsync(client);
        }

        public async Task<Result> UpdateClientAsync(DorraVia.Api.Client.Models.Doctor.ClientUpdateRequest client)
        {
            return ResultMapper.ToResult(await _api.UpdateClientAsync(client));
        }

        public async Task<List<Device>> GetDevicesAsync()
        {
            return (await _api.GetDevicesAsync()).Select(a => DeviceMapper.ToDevice(a)).ToList();
        }

        public async Task<Result> AssignDeviceToClientAsync(int model, int serialNumber, int patientId)
        {
            return ResultMapper.ToResult(await _api.AssignDeviceToClientAsync(model, serialNumber, patientId));
        }


        public async Task<List<Examination>> GetExaminationsByClientIdAsync(int patientId)
        {
            var examinations = (await _api.GetExaminationsByClientIdAsync(patientId))
                .Select(a => ExaminationMapper.ToExamination(a))
                .ToList();

            // Drops cardiogram examinations whose cardiogram is not marked as a new research, and
            // keeps every other type. The Type check runs first, so Cardiogram is read only for
            // cardiogram entries. For example, a list holding a pressure entry, a new cardiogram
            // and an old cardiogram returns just the first two.
            examinations.RemoveAll(a => a.Type == ExaminationTypes.Cardiogram && !a.Cardiogram.IsNewResearch);

            return examinations;
        }


        public async Task<Result> NewDoctorMessageAsync(int patientId, string message)
        {
            return ResultMapper.ToResult(await _api.NewDoctorMessageAsync(patientId, message));
        }

        public async Task<Result> UpdateDoctorMessageAsync(int messageId, string message)
        {
            return ResultMapper.ToResult(
                await _api.UpdateDoctorMessageAsync(messageId, message));
        }

        public async Task<List<CardiogramWithPatient>> GetCardiogramsWithClient(DateTime from, DateTime to)
        {
            return (await _api.GetCardiogramsWithClient(from, to))
                .Select(a => CardiogramWithPatientMapper.ToCardiogramWithPatient(a)).ToList();
        }

        public async Task<List<PressureWithPatient>> GetPressuresWithClient(DateTime from, DateTime to)
        {
            return (await _api.GetPressuresWithClient(from, to))
                .Select(a => PressureWithPatientMapper.ToPressureWithPatient(a)).ToList();
        }

        public async Task<byte[]> PdfReportPatientAsync(int reportId)
        {
            return await _api.PdfReportPatientAsync(reportId);
        }

        public async Task<ResearchDetail> GetResearchDetailAsync(int researchId)
        {
            return ResearchDetailMapper.ToResearchDetail(
                await _api.GetResearchDetailAsync(researchId));
        }
    }
}
