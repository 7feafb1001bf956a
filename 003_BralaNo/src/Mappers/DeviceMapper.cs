/*
 * Copies a device record from the doctor-side API client model into the domain Device, one
 * property per raw property of the same name.
 */
using DorraVia.Api.Client.Models.Doctor;
using BralaNo.Domain.Models;

namespace BralaNo.Mappers
{
    public static class DeviceMapper
    {
        /// <summary>
        /// A plain field-by-field copy with no conversion: dates, names, firmware fields and tariff
        /// data keep their raw values. A property added to DeviceRaw is not carried over until a
        /// line is added here. A null raw throws NullReferenceException on the first read.
        /// </summary>
        public static Device ToDevice(this DeviceRaw raw)
        {
            return new Device
            {
                Model = raw.Model,
                ClientId = raw.ClientId,
                CreateDate = raw.CreateDate,
                DeviceComment = raw.DeviceComment,
                DeviceInfo = raw.DeviceInfo,
                DoctorComment = raw.DoctorComment,
                DoctorId = raw.DoctorId,
                ExporterId = raw.ExporterId,
                ExporterName = raw.ExporterName,
                FirmwareVersion = raw.FirmwareVersion,
                FirmwareVersion1 = raw.FirmwareVersion1,
                FirmwareVersion2 = raw.FirmwareVersion2,
                FirmwareVersion1Update = raw.FirmwareVersion1Update,
                FirmwareVersion2Update = raw.FirmwareVersion2Update,
                FirstName = raw.FirstName,
                HospitalId = raw.HospitalId,
                HospitalName = raw.HospitalName,
                LastName = raw.LastName,
                MiddleName = raw.MiddleName,
                ModifyDate = raw.ModifyDate,
                PinId = raw.PinId,
                SerialNumber = raw.SerialNumber,
                DeviceAgentId = raw.DeviceAgentId,
                DeviceAgentName = raw.DeviceAgentName,
                DeviceStateId = raw.DeviceStateId,
                DeviceStateName = raw.DeviceStateName,
                IsTechCheck = raw.IsTechCheck,
                TarifPlanId = raw.TarifPlanId,
                TarifPlanName = raw.TarifPlanName,
                MoneyOnSimCard = raw.MoneyOnSimCard
            };
        }
    }
}
