//------------------------------------------------------------------------------
// Strongly-typed access to AppStrings.resx.
//------------------------------------------------------------------------------
using System.Globalization;
using System.Resources;

namespace BralaNo.Resources.Localization
{
    public class AppStrings
    {
        private static ResourceManager resourceMan;

        public static ResourceManager ResourceManager => resourceMan ??= new ResourceManager("BralaNo.Resources.Localization.AppStrings", typeof(AppStrings).Assembly);

        public static CultureInfo Culture { get; set; }

        public static string About => ResourceManager.GetString("About", Culture);

        public static string AppName => ResourceManager.GetString("AppName", Culture);

        public static string Birthday => ResourceManager.GetString("Birthday", Culture);

        public static string Cancel => ResourceManager.GetString("Cancel", Culture);

        public static string Clinic => ResourceManager.GetString("Clinic", Culture);

        public static string Comment => ResourceManager.GetString("Comment", Culture);

        public static string Device => ResourceManager.GetString("Device", Culture);

        public static string Devices => ResourceManager.GetString("Devices", Culture);

        public static string Dialog_Cancel => ResourceManager.GetString("Dialog_Cancel", Culture);

        public static string DoctorComment => ResourceManager.GetString("DoctorComment", Culture);

        public static string Dynamics => ResourceManager.GetString("Dynamics", Culture);

        public static string Email => ResourceManager.GetString("Email", Culture);

        public static string EnterText => ResourceManager.GetString("EnterText", Culture);

        public static string Exit => ResourceManager.GetString("Exit", Culture);

        public static string Firstname => ResourceManager.GetString("Firstname", Culture);

        public static string ForgotPassword => ResourceManager.GetString("ForgotPassword", Culture);

        public static string Format_DateTime => ResourceManager.GetString("Format_DateTime", Culture);

        public static string Format_DateTime_ToString => ResourceManager.GetString("Format_DateTime_ToString", Culture);

        public static string Format_DateTime_To_Time => ResourceManager.GetString("Format_DateTime_To_Time", Culture);

        public static string Format_Researches_GroupSubName => ResourceManager.GetString("Format_Researches_GroupSubName", Culture);

        public static string Gender => ResourceManager.GetString("Gender", Culture);

        public static string Gender_Female => ResourceManager.GetString("Gender_Female", Culture);

        public static string Gender_Male => ResourceManager.GetString("Gender_Male", Culture);

        public static string Gender_None => ResourceManager.GetString("Gender_None", Culture);

        public static string Last30Days => ResourceManager.GetString("Last30Days", Culture);

        public static string Last7Days => ResourceManager.GetString("Last7Days", Culture);

        public static string Lastname => ResourceManager.GetString("Lastname", Culture);

        public static string Log_In => ResourceManager.GetString("Log_In", Culture);

        public static string Message => ResourceManager.GetString("Message", Culture);

        public static string Middlename => ResourceManager.GetString("Middlename", Culture);

        public static string Miocard => ResourceManager.GetString("Miocard", Culture);

        public static string Model => ResourceManager.GetString("Model", Culture);

        public static string NoData => ResourceManager.GetString("NoData", Culture);

        public static string NoInternetConnection => ResourceManager.GetString("NoInternetConnection", Culture);

        public static string Other => ResourceManager.GetString("Other", Culture);

        public static string Password => ResourceManager.GetString("Password", Culture);

        public static string PasswordAgain => ResourceManager.GetString("PasswordAgain", Culture);

        public static string PasswordRecovery => ResourceManager.GetString("PasswordRecovery", Culture);

        public static string PasswordRecovery_Message => ResourceManager.GetString("PasswordRecovery_Message", Culture);

        public static string PasswordRecovery_Receive => ResourceManager.GetString("PasswordRecovery_Receive", Culture);

        public static string Patient => ResourceManager.GetString("Patient", Culture);

        public static string Patients => ResourceManager.GetString("Patients", Culture);

        public static string PhoneNumber => ResourceManager.GetString("PhoneNumber", Culture);

        public static string Preferences_PrivacyPolicy => ResourceManager.GetString("Preferences_PrivacyPolicy", Culture);

        public static string Preferences_Version => ResourceManager.GetString("Preferences_Version", Culture);

        public static string Pressure => ResourceManager.GetString("Pressure", Culture);

        public static string PressureAction1 => ResourceManager.GetString("PressureAction1", Culture);

        public static string PressureAction10 => ResourceManager.GetString("PressureAction10", Culture);

        public static string PressureAction2 => ResourceManager.GetString("PressureAction2", Culture);

        public static string PressureAction3 => ResourceManager.GetString("PressureAction3", Culture);

        public static string PressureAction4 => ResourceManager.GetString("PressureAction4", Culture);

        public static string PressureAction5 => ResourceManager.GetString("PressureAction5", Culture);

        public static string PressureAction6 => ResourceManager.GetString("PressureAction6", Culture);

        public static string PressureAction7 => ResourceManager.GetString("PressureAction7", Culture);

        public static string PressureAction8 => ResourceManager.GetString("PressureAction8", Culture);

        public static string PressureAction9 => ResourceManager.GetString("PressureAction9", Culture);

        public static string Pressures => ResourceManager.GetString("Pressures", Culture);

        public static string PreviousYear => ResourceManager.GetString("PreviousYear", Culture);

        public static string PrivacyFileName => ResourceManager.GetString("PrivacyFileName", Culture);

        public static string Processing => ResourceManager.GetString("Processing", Culture);

        public static string Pulse => ResourceManager.GetString("Pulse", Culture);

        public static string Research_IndexesTableG1 => ResourceManager.GetString("Research_IndexesTableG1", Culture);

        public static string Research_IndexesTableG2 => ResourceManager.GetString("Research_IndexesTableG2", Culture);

        public static string Research_IndexesTableG3 => ResourceManager.GetString("Research_IndexesTableG3", Culture);

        public static string Research_IndexesTableG4 => ResourceManager.GetString("Research_IndexesTableG4", Culture);

        public static string Research_IndexesTableG5 => ResourceManager.GetString("Research_IndexesTableG5", Culture);

        public static string Research_IndexesTableG6 => ResourceManager.GetString("Research_IndexesTableG6", Culture);

        public static string Research_IndexesTableG7 => ResourceManager.GetString("Research_IndexesTableG7", Culture);

        public static string Research_IndexesTableG8 => ResourceManager.GetString("Research_IndexesTableG8", Culture);

        public static string Research_IndexesTableG9 => ResourceManager.GetString("Research_IndexesTableG9", Culture);

        public static string Research_IndexesTableIndexElectrical => ResourceManager.GetString("Research_IndexesTableIndexElectrical", Culture);

        public static string Research_IndexesTableMiocard => ResourceManager.GetString("Research_IndexesTableMiocard", Culture);

        public static string Research_IndexesTableRhythm => ResourceManager.GetString("Research_IndexesTableRhythm", Culture);

        public static string Research_IndexesTableSubtitle1_1 => ResourceManager.GetString("Research_IndexesTableSubtitle1_1", Culture);

        public static string Research_IndexesTableSubtitle1_2 => ResourceManager.GetString("Research_IndexesTableSubtitle1_2", Culture);

        public static string Research_IndexesTableSubtitle1_3 => ResourceManager.GetString("Research_IndexesTableSubtitle1_3", Culture);

        public static string Research_IndexesTableSubtitle1_4 => ResourceManager.GetString("Research_IndexesTableSubtitle1_4", Culture);

        public static string Research_IndexesTableSubtitle1_5 => ResourceManager.GetString("Research_IndexesTableSubtitle1_5", Culture);

        public static string Research_IndexesTableTAlternation => ResourceManager.GetString("Research_IndexesTableTAlternation", Culture);

        public static string Research_IndexesTableTitle1 => ResourceManager.GetString("Research_IndexesTableTitle1", Culture);

        public static string Research_IndexesTableTitle2 => ResourceManager.GetString("Research_IndexesTableTitle2", Culture);

        public static string Research_IndexesTableTitle2Subtitle => ResourceManager.GetString("Research_IndexesTableTitle2Subtitle", Culture);

        public static string Research_Tab_ECG => ResourceManager.GetString("Research_Tab_ECG", Culture);

        public static string Research_Tab_Indexes => ResourceManager.GetString("Research_Tab_Indexes", Culture);

        public static string Research_Tab_Report => ResourceManager.GetString("Research_Tab_Report", Culture);

        public static string Researches => ResourceManager.GetString("Researches", Culture);

        public static string Reserch_CommentDialog_Title => ResourceManager.GetString("Reserch_CommentDialog_Title", Culture);

        public static string Rhythm => ResourceManager.GetString("Rhythm", Culture);

        public static string Save => ResourceManager.GetString("Save", Culture);

        public static string Search => ResourceManager.GetString("Search", Culture);

        public static string Send => ResourceManager.GetString("Send", Culture);

        public static string SerialNumber => ResourceManager.GetString("SerialNumber", Culture);

        public static string ShareReport => ResourceManager.GetString("ShareReport", Culture);

        public static string ShareReport_ECG => ResourceManager.GetString("ShareReport_ECG", Culture);

        public static string ShareReport_Report => ResourceManager.GetString("ShareReport_Report", Culture);

        public static string ShareReport_ReportAndECG => ResourceManager.GetString("ShareReport_ReportAndECG", Culture);

        public static string State => ResourceManager.GetString("State", Culture);

        public static string ThisYear => ResourceManager.GetString("ThisYear", Culture);

        public static string Timeout => ResourceManager.GetString("Timeout", Culture);

        public static string Today => ResourceManager.GetString("Today", Culture);

        public static string Units_bpm => ResourceManager.GetString("Units_bpm", Culture);

        public static string Units_mmHg => ResourceManager.GetString("Units_mmHg", Culture);

        public static string Validation_Digits => ResourceManager.GetString("Validation_Digits", Culture);

        public static string Validation_Email => ResourceManager.GetString("Validation_Email", Culture);

        public static string Validation_Empty => ResourceManager.GetString("Validation_Empty", Culture);

        public static string Validation_PasswordCompare => ResourceManager.GetString("Validation_PasswordCompare", Culture);

        public static string Validation_PasswordLength => ResourceManager.GetString("Validation_PasswordLength", Culture);

        public static string Validation_PhoneNumberLength => ResourceManager.GetString("Validation_PhoneNumberLength", Culture);

        public static string Yesterday => ResourceManager.GetString("Yesterday", Culture);

        public static string or => ResourceManager.GetString("or", Culture);
    }
}
