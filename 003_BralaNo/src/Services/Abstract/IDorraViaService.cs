/*
 * Declares the app's calls to the server: opening and closing a session, reading the user,
 * downloading files and PDF reports, and requesting password recovery. It also covers patients,
 * devices, examinations with doctor messages, and cardiograms or pressures within a date range.
 * Every member returns a Task except ResetServerIp, which takes an IApiSettings and returns
 * nothing.
 */
using DorraVia.Api.Abstract;
using DorraVia.Api.Client.Models.Doctor;
using BralaNo.Domain.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BralaNo.Services.Abstract
{
    public interface IDorraViaService
    {
        void ResetServerIp (IApiSettings apiSettings);
        Task OpenSessionAsync(Login login);
        Task<Result> CloseSessionAsync();

        Task<User> GetUserAsync();

        Task<byte[]> DownloadFileAsync(string fileName);

        Task<Result> RequestPasswordRecoveryAsync(string phone);

        Task<List<Patient>> GetClientsAsync();
        Task<int> CreateClientAsync(ClientCreateRequest client);
        Task<Result> UpdateClientAsync(ClientUpdateRequest client);

        Task<List<Device>> GetDevicesAsync();
        /// <summary>
        /// A device is named by its model and serial number, both ints, and is assigned to the
        /// patient with the given id.
        /// </summary>
        Task<Result> AssignDeviceToClientAsync(int model, int serialNumber, int patientId);

        Task<List<Examination>> GetExaminationsByClientIdAsync(int patientId);
        Task<Result> NewDoctorMessageAsync(int patientId, string message);
        Task<Result> UpdateDoctorMessageAsync(int messageId, string message);

        Task<List<CardiogramWithPatient>> GetCardiogramsWithClient(DateTime from, DateTime to);
        Task<List<PressureWithPatient>> GetPressuresWithClient(DateTime from, DateTime to);


        Task<byte[]> PdfReportPatientAsync(int reportId);
        Task<ResearchDetail> GetResearchDetailAsync(int researchId);
    }
}
