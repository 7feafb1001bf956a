// stubs/Server: a small working replacement of the cardiology portal server, which can't be had here.
// It serves every endpoint of DorraVia.Api's IApiClient from an in-memory store loaded from seed.json.
// Start: dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080
using System.Globalization;
using DorraVia.Api.Client.Models;
using DorraVia.Api.Client.Models.Common;
using DorraVia.Api.Client.Models.Doctor;
using DorraVia.Api.Client.Models.Patient;
using Newtonsoft.Json;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace PortalServer
{
    /// <summary>An error the app shows: answered as HTTP 500 with a ResultRaw body.</summary>
    public class PortalError : Exception
    {
        public int Code { get; }
        public PortalError(string message, int code = 1) : base(message) { Code = code; }
    }

    public static class PortalApp
    {
        public static void Main(string[] args) => Create(args).Run();

        public static WebApplication Create(string[] args, string seedPath = null)
        {
            var builder = WebApplication.CreateBuilder(args);
            var store = Store.Load(seedPath ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
            builder.Services.AddSingleton(store);
            var app = builder.Build();
            var sessions = new Dictionary<string, Person>();

            void Map(string verb, string pattern, Func<HttpContext, Person, object> handler, bool open = false) =>
                app.MapMethods(pattern, new[] { verb }, async (HttpContext http) =>
                {
                    http.Items["body"] = await new StreamReader(http.Request.Body).ReadToEndAsync();
                    lock (store)
                    {
                        Person user = null;
                        if (!open && !sessions.TryGetValue(http.Request.Cookies["JSESSIONID"] ?? "", out user))
                        {
                            return Json(401, new ResultRaw { Type = "error", Code = 401, Message = "Authorization required" });
                        }
                        try
                        {
                            var result = handler(http, user);
                            return result as IResult ?? Json(200, result);
                        }
                        catch (PortalError e)
                        {
                            return Json(500, new ResultRaw { Type = "error", Code = e.Code, Message = e.Message });
                        }
                    }
                });

            // Session
            Map("POST", "/rest/session", (http, _) =>
            {
                var login = Body<LoginRequest>(http);
                var user = store.People.FirstOrDefault(p => p.Password != null && string.Equals(p.Email, login.UserLogin, StringComparison.OrdinalIgnoreCase))
                    ?? throw new PortalError("Wrong login or password", 2);
                if (user.Password != login.Password) throw new PortalError("Wrong login or password", 2);
                var id = Guid.NewGuid().ToString("N").ToUpperInvariant();
                sessions[id] = user;
                http.Response.Headers.Append("Set-Cookie", $"JSESSIONID={id}; Path=/");
                return new HashResultRaw { Type = "success", PasswordHash = Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(user.Password))) };
            }, open: true);
            Map("DELETE", "/rest/session", (http, user) =>
            {
                sessions.Remove(http.Request.Cookies["JSESSIONID"]);
                return Ok("Session closed");
            });

            // User
            Map("GET", "/rest/client", (http, user) => new UserWrapperRaw { Type = "success", ClientInfo = Store.As<UserRaw>(user) });
            Map("POST", "/rest/client", (http, _) =>
            {
                var request = Body<UserRegistrationRequest>(http);
                AddAccount(store, request, request.Email, request.Password, request.PasswordAgain, 0);
                return Ok("User registered");
            }, open: true);
            Map("PUT", "/rest/client", (http, user) =>
            {
                JsonConvert.PopulateObject((string)http.Items["body"], user);
                return Ok("User updated");
            });
            Map("PUT", "/rest/client/language/{lang}", (http, user) =>
            {
                user.Lang = Arg(http, "lang");
                return Ok("Language changed");
            });
            Map("GET", "/rest/client/password/recovery/{phone}", (http, _) =>
            {
                var phone = Arg(http, "phone");
                string Digits(string s) => new string((s ?? "").Where(char.IsDigit).ToArray());
                var person = store.People.FirstOrDefault(p => Digits(p.PhoneNumber) != "" && Digits(p.PhoneNumber) == Digits(phone))
                    ?? throw new PortalError($"No user with the phone number {phone}", 3);
                // The new password replaces the old one; the console stands in for the text message to the phone.
                person.Password = Convert.ToHexString(System.Security.Cryptography.RandomNumberGenerator.GetBytes(4)).ToLowerInvariant();
                Console.WriteLine($"Text message to {person.PhoneNumber}: your new password is {person.Password}");
                return Ok($"A new password has been sent to {person.PhoneNumber}");
            }, open: true);
            Map("POST", "/rest/client/message/{text}", (http, user) =>
            {
                AddMessage(store, Patient(store, user, user.ClientId), MessageRaw.FROM_PATIENT, Arg(http, "text"));
                return Ok("Message sent");
            });

            // Files and research detail
            Map("GET", "/examinationsInfoDownload", (http, user) =>
            {
                int.TryParse(http.Request.Query["ExaminationID"], out var id);
                var report = store.Cardiograms.FirstOrDefault(c => c.Id == id);
                var ecg = store.Cardiograms.FirstOrDefault(c => c.EcgId == id);
                var c = report ?? ecg ?? throw new PortalError($"Unknown examination {id}", 4);
                var p = store.People.First(x => x.ClientId == c.ClientId);
                var head = new[] { $"{p.LastName} {p.FirstName} {p.MiddleName}", $"Recorded {c.Date:yyyy-MM-dd HH:mm}" };
                var lines = report != null
                    ? new[] { $"Report of examination {c.Id}", $"Myocardium {c.Myocardium}", $"Rhythm {c.Rhythm}", $"Pulse {c.Pulse}",
                        $"T-wave alternation {c.MaxAlt}", $"Electrical stability index {c.IndexOfES}", $"Detailed code {c.DetailedCode}", $"Comment: {c.Comment}" }
                    : new[] { $"ECG of examination {c.Id}", $"Pulse {c.Pulse}", $"Rhythm {c.Rhythm}" };
                return Results.File(Pdf(new[] { head.Concat(lines).ToArray() }), "application/pdf");
            });
            Map("GET", "/files/{name}", (http, _) =>
            {
                var name = Arg(http, "name");
                if (!store.Files.TryGetValue(name, out var pages)) throw new PortalError($"No file {name}", 5);
                return Results.File(Pdf(pages), "application/pdf");
            }, open: true);
            Map("GET", "/rest/cardiogram/{id:int}", (http, user) =>
            {
                var c = Cardiogram(store, user, Int(http, "id"));
                if (user.ClientId == 0) c.IsCheckedByDoctor = true;
                return Store.Detail(c);
            });
            Map("POST", "/rest/cardiogram/comment", (http, user) =>
            {
                var request = Body<ResearchCommentRequest>(http);
                Cardiogram(store, user, request.Id).Comment = request.Comment;
                return Ok("Comment saved");
            });

            // Family members of a patient account
            Map("GET", "/rest/familymember", (http, user) => new FamilyMembersWrapperRaw
            {
                Type = "success",
                Patients = store.People.Where(p => p.OwnerId == user.AccountId && p.AccountId != user.AccountId).Select(Store.As<FamilyMemberRaw>).ToList()
            });
            Map("GET", "/rest/familymember/{id:int}", (http, user) => new FamilyMemberWrapperRaw
            {
                Type = "success",
                FamilyMember = Store.As<FamilyMemberRaw>(FamilyMember(store, user, Int(http, "id")))
            });
            Map("POST", "/rest/familymember", (http, user) =>
            {
                var person = Store.As<Person>(Body<FamilyMemberCreateRequest>(http));
                person.ClientId = store.NextId(store.People, p => p.ClientId);
                person.OwnerId = user.AccountId;
                store.People.Add(person);
                return new FamilyMemberCreateResultRaw { Type = "success", Message = "Family member added", PatientId = person.ClientId };
            });
            Map("PUT", "/rest/familymember", (http, user) =>
            {
                var request = Body<FamilyMemberUpdateRequest>(http);
                JsonConvert.PopulateObject(JsonConvert.SerializeObject(request), FamilyMember(store, user, request.Id));
                return Ok("Family member updated");
            });
            Map("DELETE", "/rest/familymember/{id:int}", (http, user) =>
            {
                store.People.Remove(FamilyMember(store, user, Int(http, "id")));
                return Ok("Family member deleted");
            });
            Map("PUT", "/rest/client/base/{id:int}", (http, user) =>
            {
                user.BasePatientId = Patient(store, user, Int(http, "id")).ClientId;
                return Ok("Base patient set");
            });
            Map("PUT", "/rest/client/bindingbase/{id:int}", (http, user) =>
            {
                user.BindingBasePatientId = Patient(store, user, Int(http, "id")).ClientId;
                return Ok("Binding base patient set");
            });

            // Pressures and feed of a patient account
            Map("POST", "/rest/pressure", (http, user) =>
            {
                var pressure = Store.As<Pressure>(Body<PressureCreateRequest>(http));
                pressure.ClientId = BasePatient(store, user).ClientId;
                pressure.Id = store.NextId(store.Pressures, p => p.Id);
                (pressure.PressureConclusionId, pressure.PressureConclusionName) = Store.Conclusion(pressure.Systolic, pressure.Diastolic);
                pressure.PressureActionName = pressure.PressureAction.ToString();
                store.Pressures.Add(pressure);
                return Ok("Pressure saved");
            });
            Map("PUT", "/rest/pressure", (http, user) =>
            {
                var request = Body<PressureRaw>(http);
                var pressure = Pressure(store, user, request.Id);
                JsonConvert.PopulateObject(JsonConvert.SerializeObject(request), pressure);
                (pressure.PressureConclusionId, pressure.PressureConclusionName) = Store.Conclusion(pressure.Systolic, pressure.Diastolic);
                return Ok("Pressure updated");
            });
            Map("DELETE", "/rest/pressure/{id:int}", (http, user) =>
            {
                store.Pressures.Remove(Pressure(store, user, Int(http, "id")));
                return Ok("Pressure deleted");
            });
            Map("GET", "/rest/list/familymember/{id:int}", (http, user) =>
                new ExaminationsRaw { Type = "success", Examinations = store.Examinations(Patient(store, user, Int(http, "id")).ClientId) });
            Map("GET", "/rest/list", (http, user) =>
                new ExaminationsRaw { Type = "success", Examinations = store.Examinations(BasePatient(store, user).ClientId) });

            // Doctor
            Map("GET", "/rest/doctor/client", (http, user) => new ClientsWrapperRaw
            {
                Type = "success",
                Clients = store.People.Where(p => p.DoctorId == user.AccountId).Select(p =>
                {
                    p.CardiogramCountNotChecked = store.Cardiograms.Count(c => c.ClientId == p.ClientId && !c.IsCheckedByDoctor);
                    return Store.As<ClientRaw>(p);
                }).ToList()
            });
            Map("POST", "/rest/doctor/client", (http, user) =>
            {
                var request = Body<ClientCreateRequest>(http);
                var person = AddAccount(store, request, request.Email, request.Password, request.PasswordAgain, user.AccountId);
                return new ClientCreateResultRaw { Type = "success", Message = "Patient created", PatientId = person.ClientId };
            });
            Map("PUT", "/rest/doctor/client", (http, user) =>
            {
                var request = Body<ClientUpdateRequest>(http);
                JsonConvert.PopulateObject(JsonConvert.SerializeObject(request), DoctorPatient(store, user, request.Id));
                return Ok("Patient data saved");
            });
            Map("GET", "/rest/doctor/device", (http, user) => new DevicesWrapperRaw
            {
                Type = "success",
                IsEnableAttachDevice = true,
                Devices = store.Devices.Where(d => d.DoctorId == user.AccountId).ToList()
            });
            Map("PUT", "/rest/doctor/device/handover/{model:int}/{serial:int}/{id:int}", (http, user) =>
            {
                var device = store.Devices.FirstOrDefault(d => d.DoctorId == user.AccountId && d.Model == Int(http, "model") && d.SerialNumber == Int(http, "serial"))
                    ?? throw new PortalError("Unknown device", 6);
                var patient = DoctorPatient(store, user, Int(http, "id"));
                (device.ClientId, device.LastName, device.FirstName, device.MiddleName) = (patient.ClientId, patient.LastName, patient.FirstName, patient.MiddleName);
                device.ModifyDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
                return Ok($"Device {device.SerialNumber} handed over to {patient.LastName} {patient.FirstName}");
            });
            Map("GET", "/rest/doctor/client/{id:int}/list", (http, user) =>
                new ExaminationsRaw { Type = "success", Examinations = store.Examinations(DoctorPatient(store, user, Int(http, "id")).ClientId) });
            Map("POST", "/rest/doctor/client/{id:int}/message/{message}", (http, user) =>
            {
                AddMessage(store, DoctorPatient(store, user, Int(http, "id")), MessageRaw.FROM_DOCTOR, Arg(http, "message"));
                return Ok("Message sent");
            });
            Map("PUT", "/rest/doctor/message/{id:int}/{message}", (http, user) =>
            {
                var message = store.Messages.FirstOrDefault(m => m.Id == Int(http, "id") && m.From == MessageRaw.FROM_DOCTOR
                    && store.People.Any(p => p.ClientId == m.ClientId && p.DoctorId == user.AccountId)) ?? throw new PortalError("Unknown message", 7);
                message.Text = Arg(http, "message");
                return Ok("Message changed");
            });
            Map("GET", "/rest/doctor/cardiogram/{from}/{to}", (http, user) => new CardiogramsWithClientRaw
            {
                Type = "success",
                Cardiograms = InRange(http, store.Cardiograms.Where(c => IsDoctorOf(store, user, c.ClientId)), c => c.Date)
                    .Select(c => store.WithPatient<CardiogramWithClientRaw>(c, c.ClientId)).ToList()
            });
            Map("GET", "/rest/doctor/pressure/{from}/{to}", (http, user) => new PressuresWithClientRaw
            {
                Type = "success",
                Pressures = InRange(http, store.Pressures.Where(p => IsDoctorOf(store, user, p.ClientId)), p => p.Date)
                    .Select(p => store.WithPatient<PressureWithClientRaw>(p, p.ClientId)).ToList()
            });

            return app;
        }

        static IResult Json(int status, object body) =>
            Results.Content(JsonConvert.SerializeObject(body), "application/json", null, status);

        static ResultRaw Ok(string message) => new ResultRaw { Type = "success", Code = 0, Message = message };

        static T Body<T>(HttpContext http) =>
            JsonConvert.DeserializeObject<T>((string)http.Items["body"]) ?? throw new PortalError("Empty request", 8);

        /// <summary>A route value, with the %2F that the path keeps encoded decoded too.</summary>
        static string Arg(HttpContext http, string name) =>
            http.Request.RouteValues[name]?.ToString().Replace("%2F", "/").Replace("%2f", "/");

        static int Int(HttpContext http, string name) => int.Parse(Arg(http, name), CultureInfo.InvariantCulture);

        /// <summary>The items dated within the route's from and to days, both inclusive.</summary>
        static IEnumerable<T> InRange<T>(HttpContext http, IEnumerable<T> items, Func<T, DateTime> date)
        {
            if (!DateTime.TryParseExact(Arg(http, "from"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var from)
                || !DateTime.TryParseExact(Arg(http, "to"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var to))
            {
                throw new PortalError("Wrong date", 9);
            }
            return items.Where(i => date(i).Date >= from && date(i).Date <= to).OrderByDescending(date);
        }

        /// <summary>A new account that can log in, made from a registration or a doctor's create request.</summary>
        static Person AddAccount(Store store, object request, string email, string password, string passwordAgain, int doctorId)
        {
            if (string.IsNullOrEmpty(password)) throw new PortalError("A password is required", 10);
            if (password != passwordAgain) throw new PortalError("Passwords do not match", 11);
            if (!string.IsNullOrWhiteSpace(email) && store.People.Any(p => string.Equals(p.Email, email, StringComparison.OrdinalIgnoreCase)))
            {
                throw new PortalError("A user with this e-mail already exists", 12);
            }
            var person = Store.As<Person>(request);
            person.AccountId = store.NextId(store.People, p => p.AccountId);
            person.ClientId = store.NextId(store.People, p => p.ClientId);
            person.DoctorId = doctorId;
            store.People.Add(person);
            return person;
        }

        static bool IsDoctorOf(Store store, Person doctor, int clientId) =>
            store.People.Any(p => p.ClientId == clientId && p.DoctorId == doctor.AccountId);

        static Person DoctorPatient(Store store, Person doctor, int clientId) =>
            store.People.FirstOrDefault(p => p.ClientId == clientId && p.DoctorId == doctor.AccountId) ?? throw new PortalError($"Unknown patient {clientId}", 13);

        static Person FamilyMember(Store store, Person user, int clientId) =>
            store.People.FirstOrDefault(p => p.ClientId == clientId && p.OwnerId == user.AccountId) ?? throw new PortalError($"Unknown family member {clientId}", 14);

        /// <summary>The account's own patient record or one of its family members.</summary>
        static Person Patient(Store store, Person user, int clientId) =>
            store.People.FirstOrDefault(p => clientId != 0 && p.ClientId == clientId && (p == user || p.OwnerId == user.AccountId))
                ?? throw new PortalError($"Unknown patient {clientId}", 13);

        /// <summary>The patient a patient account works for: its chosen base patient, else itself.</summary>
        static Person BasePatient(Store store, Person user) => Patient(store, user, user.BasePatientId != 0 ? user.BasePatientId : user.ClientId);

        static Cardiogram Cardiogram(Store store, Person user, int id) =>
            store.Cardiograms.FirstOrDefault(c => c.Id == id && (IsDoctorOf(store, user, c.ClientId) || c.ClientId == user.ClientId
                || store.People.Any(p => p.ClientId == c.ClientId && p.OwnerId == user.AccountId))) ?? throw new PortalError($"Unknown examination {id}", 4);

        static Pressure Pressure(Store store, Person user, int id) =>
            store.Pressures.FirstOrDefault(p => p.Id == id && (p.ClientId == user.ClientId
                || store.People.Any(x => x.ClientId == p.ClientId && x.OwnerId == user.AccountId))) ?? throw new PortalError($"Unknown pressure {id}", 15);

        static void AddMessage(Store store, Person patient, string from, string text) => store.Messages.Add(new Message
        {
            Id = store.NextId(store.Messages, m => m.Id),
            ClientId = patient.ClientId,
            From = from,
            Date = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified),
            Text = text
        });

        /// <summary>A PDF with one page a set of lines.</summary>
        static byte[] Pdf(string[][] pages)
        {
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            foreach (var lines in pages)
            {
                var page = builder.AddPage(PageSize.A4);
                for (var i = 0; i < lines.Length; i++)
                {
                    page.AddText(lines[i], 12, new PdfPoint(50, 790 - 18 * i), font);
                }
            }
            return builder.Build();
        }
    }
}
