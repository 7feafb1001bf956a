// Part of stubs/Server, the working replacement of the cardiology portal server: the in-memory
// store, loaded at start from seed.json, with dates relative to the day the server starts.
using DorraVia.Api.Client.Models;
using DorraVia.Api.Client.Models.Common;
using DorraVia.Api.Client.Models.Doctor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PortalServer
{
    /// <summary>An account or a patient: the doctor, the doctor's clients and patients' family members.</summary>
    public class Person : UserRaw
    {
        [JsonProperty("clientId")] public int ClientId { get; set; }
        [JsonProperty("password")] public string Password { get; set; }
        [JsonProperty("doctorId")] public int DoctorId { get; set; }
        [JsonProperty("ownerId")] public int OwnerId { get; set; }
        [JsonProperty("basePatientId")] public int BasePatientId { get; set; }
        [JsonProperty("bindingBasePatientId")] public int BindingBasePatientId { get; set; }
        [JsonProperty("genderStr")] public string GenderStr => Gender == Gender.Male ? "male" : Gender == Gender.Female ? "female" : "";
        [JsonProperty("cardiogramCountNotChecked")] public int CardiogramCountNotChecked { get; set; }
    }

    public class Cardiogram : CardiogramWithClientRaw
    {
        [JsonProperty("ecgId")] public int EcgId { get; set; }
        [JsonProperty("daysAgo")] public int DaysAgo { get; set; }
        [JsonProperty("time")] public TimeSpan Time { get; set; }
        [JsonProperty("indexOfES")] public int IndexOfES { get; set; }
        [JsonProperty("sadPressure")] public int SadPressure { get; set; }
        [JsonProperty("dadPressure")] public int DadPressure { get; set; }
    }

    public class Pressure : PressureWithClientRaw
    {
        [JsonProperty("daysAgo")] public int DaysAgo { get; set; }
        [JsonProperty("time")] public TimeSpan Time { get; set; }
    }

    public class Message : MessageRaw
    {
        [JsonProperty("clientId")] public int ClientId { get; set; }
        [JsonProperty("daysAgo")] public int DaysAgo { get; set; }
        [JsonProperty("time")] public TimeSpan Time { get; set; }
    }

    public class Store
    {
        [JsonProperty("people")] public List<Person> People { get; set; }
        [JsonProperty("cardiograms")] public List<Cardiogram> Cardiograms { get; set; }
        [JsonProperty("pressures")] public List<Pressure> Pressures { get; set; }
        [JsonProperty("messages")] public List<Message> Messages { get; set; }
        [JsonProperty("devices")] public List<DeviceRaw> Devices { get; set; }
        /// <summary>Downloadable files: name, then the lines of each page.</summary>
        [JsonProperty("files")] public Dictionary<string, string[][]> Files { get; set; }

        public static Store Load(string path)
        {
            var store = JsonConvert.DeserializeObject<Store>(File.ReadAllText(path));
            var today = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Unspecified);
            store.Cardiograms.ForEach(c => c.Date = today.AddDays(-c.DaysAgo) + c.Time);
            store.Pressures.ForEach(p => p.Date = today.AddDays(-p.DaysAgo) + p.Time);
            store.Messages.ForEach(m => m.Date = today.AddDays(-m.DaysAgo) + m.Time);
            return store;
        }

        public int NextId<T>(IEnumerable<T> items, Func<T, int> id) => items.Select(id).DefaultIfEmpty(0).Max() + 1;

        /// <summary>Copies a record into a wire model through their shared JSON keys.</summary>
        public static T As<T>(object record) => JObject.FromObject(record).ToObject<T>();

        /// <summary>Like As, with the patient's name and birthday of a doctor's list.</summary>
        public T WithPatient<T>(object record, int clientId)
        {
            var json = JObject.FromObject(record);
            var patient = JObject.FromObject(People.First(p => p.ClientId == clientId));
            foreach (var key in new[] { "lastname", "firstname", "middlename", "birthday" })
            {
                json[key] = patient[key];
            }
            return json.ToObject<T>();
        }

        /// <summary>The feed of one patient, newest first.</summary>
        public List<ExaminationRaw> Examinations(int clientId)
        {
            var items = new List<(DateTime Date, ExaminationRaw Item)>();
            items.AddRange(Messages.Where(m => m.ClientId == clientId).Select(m => (m.Date,
                new ExaminationRaw { Type = ExaminationRaw.TYPE_MESSAGE, Message = As<MessageRaw>(m) })));
            items.AddRange(Pressures.Where(p => p.ClientId == clientId).Select(p => (p.Date,
                new ExaminationRaw { Type = ExaminationRaw.TYPE_PRESSURE, Pressure = As<PressureRaw>(p) })));
            items.AddRange(Cardiograms.Where(c => c.ClientId == clientId).Select(c => (c.Date,
                new ExaminationRaw { Type = ExaminationRaw.TYPE_CARDIOGRAM, Cardiogram = As<CardiogramRaw>(c) })));
            return items.OrderByDescending(i => i.Date).Select(i => i.Item).ToList();
        }

        /// <summary>The detail of a recording; its third report holds the electrical-stability index at row 42.</summary>
        public static ResearchDetailRaw Detail(Cardiogram c)
        {
            var detail = As<ResearchDetailRaw>(c);
            ResearchDetailRaw.ReportRaw Line(string text) => new ResearchDetailRaw.ReportRaw { Type = 0, Font = 0, Color = "#000000", Message = text };
            detail.Report1 = new[] { Line($"Myocardium: {c.Myocardium}"), Line($"Rhythm: {c.Rhythm}"), Line($"Pulse: {c.Pulse}") };
            detail.Report2 = new[] { Line($"Pressure: {c.SadPressure}/{c.DadPressure}"), Line($"T-wave alternation: {c.MaxAlt}") };
            var codes = (c.DetailedCode ?? "").Split('-');
            detail.Report3 = Enumerable.Range(0, 43).Select(i =>
                i == 42 ? Line(c.IndexOfES.ToString()) : Line(i < codes.Length ? $"G{i + 1}: {codes[i]}" : "")).ToArray();
            return detail;
        }

        /// <summary>The conclusion of a blood-pressure reading, by the higher of its two grades.</summary>
        public static (int Id, string Name) Conclusion(int systolic, int diastolic)
        {
            var limits = new[] { (120, 80, "Optimal"), (130, 85, "Normal"), (140, 90, "High normal"), (160, 100, "Grade 1 hypertension"), (180, 110, "Grade 2 hypertension") };
            for (var i = 0; i < limits.Length; i++)
            {
                if (systolic < limits[i].Item1 && diastolic < limits[i].Item2) return (i + 1, limits[i].Item3);
            }
            return (6, "Grade 3 hypertension");
        }
    }
}
