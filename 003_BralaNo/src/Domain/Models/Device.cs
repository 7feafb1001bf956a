/*
 * Holds a device's model, serial number, firmware numbers, SIM balance, state, owner name, agent,
 * tariff plan, exporter, hospital and doctor details as plain settable properties. No property is
 * computed or validated.
 */
using System;

namespace BralaNo.Domain.Models
{
    public class Device
    {
        public int Model { get; set; }
        
        public int SerialNumber { get; set; }

        public string DeviceInfo { get; set; }

        /// <summary>
        /// These integer versions are kept apart from the FirmwareVersion string below, and nothing
        /// here keeps them in step.
        /// </summary>
        public int FirmwareVersion1 { get; set; }

        public int FirmwareVersion2 { get; set; }

        /// <summary>
        /// Set independently of the current versions; this class never compares current and update
        /// values.
        /// </summary>
        public int FirmwareVersion1Update { get; set; }

        public int FirmwareVersion2Update { get; set; }

        /// <summary>
        /// Stored as a double, so amounts carry binary floating-point rounding.
        /// </summary>
        public double MoneyOnSimCard { get; set; }

        public int DeviceStateId { get; set; }

        public string DeviceStateName { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime ModifyDate { get; set; }

        /// <summary>
        /// Nothing here checks that ClientId and the name fields refer to the same client.
        /// </summary>
        public int ClientId { get; set; }

        public string LastName { get; set; }

        public string FirstName { get; set; }

        public string FirmwareVersion { get; set; }

        public int DeviceAgentId { get; set; }

        public string DeviceAgentName { get; set; }

        public string DeviceComment { get; set; }

        public string MiddleName { get; set; }

        public int PinId { get; set; }

        public int TarifPlanId { get; set; }

        public string TarifPlanName { get; set; }

        public bool IsTechCheck { get; set; }

        public int ExporterId { get; set; }

        public string ExporterName { get; set; }

        public int HospitalId { get; set; }

        public string HospitalName { get; set; }

        public int DoctorId { get; set; }

        public string DoctorComment { get; set; }
    }
}
