using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CyviRix.EllaNia;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using Desk = CyviRix;

namespace BelmeRo.Tests
{
    // The copies between the desktop lead models and the front-door contracts (QRFrontDoorExtensions), as a quoting
    // submission carries the lead to the front door and the lead is read back from it. Every public settable scalar member of a desktop model gets its own
    // value (its name for text, a distinct number, date or Guid, and for the flags one bit of the flag's number in
    // each of eight passes, so any two flags differ in some pass); the model goes there and back and must come back
    // member for member, and every member that the contract has under the same name must hold the same value there.
    // That catches a member left out of one direction and a value copied into the wrong member.
    public class FrontDoorCopyTests
    {
        private const int Passes = 8;

        private static readonly Type[] Scalars =
        {
            typeof(string), typeof(int), typeof(long), typeof(bool), typeof(double), typeof(decimal), typeof(DateTime), typeof(Guid)
        };

        private static bool IsScalar(Type t)
        {
            return Scalars.Contains(Nullable.GetUnderlyingType(t) ?? t);
        }

        private static IEnumerable<PropertyInfo> Members(Type t)
        {
            return t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0)
                .OrderBy(p => p.Name, StringComparer.Ordinal);
        }

        private static T Filled<T>(int pass, int serial = 0) where T : new()
        {
            var model = new T();
            int number = 0, flag = 0;
            foreach (var p in Members(typeof(T)).Where(p => IsScalar(p.PropertyType)))
            {
                Type u = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                int n = 1000 * pass + 100 * serial + ++number;
                object value;
                if (u == typeof(string)) value = p.Name + "-" + pass + "-" + serial;
                else if (u == typeof(bool)) value = ((++flag >> pass) & 1) == 1;
                else if (u == typeof(int)) value = n;
                else if (u == typeof(long)) value = (long)n;
                else if (u == typeof(double)) value = n + 0.25;
                else if (u == typeof(decimal)) value = n + 0.25m;
                else if (u == typeof(DateTime)) value = new DateTime(2001, 1, 1).AddDays(n);
                else value = new Guid(n, 0, 0, new byte[8]);
                p.SetValue(model, value);
            }
            return model;
        }

        // The differences between two models of the same kind, nested models and lists included.
        private static IEnumerable<string> Differences(object expected, object actual, string path)
        {
            if (expected == null || actual == null)
            {
                if (expected != actual) yield return path + ": " + Show(expected) + " came back as " + Show(actual);
                yield break;
            }
            foreach (var p in Members(expected.GetType()))
            {
                object e = p.GetValue(expected), a = p.GetValue(actual);
                if (IsScalar(p.PropertyType))
                {
                    if (!Equals(e, a)) yield return path + p.Name + ": " + Show(e) + " came back as " + Show(a);
                }
                else if (e is IList le && a is IList la)
                {
                    if (le.Count != la.Count) yield return path + p.Name + ": " + le.Count + " items came back as " + la.Count;
                    else for (int i = 0; i < le.Count; i++) foreach (var d in Differences(le[i], la[i], path + p.Name + "[" + i + "].")) yield return d;
                }
                else if (p.PropertyType.Namespace?.StartsWith("CyviRix") == true)
                {
                    foreach (var d in Differences(e, a, path + p.Name + ".")) yield return d;
                }
            }
        }

        // The members of a desktop model whose namesake in the contract holds another value.
        private static IEnumerable<string> NamesakesDiffering(object desktop, object frontDoor, string path)
        {
            if (desktop == null || frontDoor == null) yield break;
            foreach (var p in Members(desktop.GetType()))
            {
                PropertyInfo q = frontDoor.GetType().GetProperty(p.Name, BindingFlags.Public | BindingFlags.Instance);
                if (q == null) continue;
                object d = p.GetValue(desktop), f = q.GetValue(frontDoor);
                if (IsScalar(p.PropertyType))
                {
                    if (!Equals(d, f)) yield return path + p.Name + ": " + Show(d) + " stands in the contract as " + Show(f);
                }
                else if (d is IList ld && f is IList lf && ld.Count == lf.Count)
                {
                    for (int i = 0; i < ld.Count; i++) foreach (var x in NamesakesDiffering(ld[i], lf[i], path + p.Name + "[" + i + "].")) yield return x;
                }
                else if (p.PropertyType.Namespace?.StartsWith("CyviRix") == true)
                {
                    foreach (var x in NamesakesDiffering(d, f, path + p.Name + ".")) yield return x;
                }
            }
        }

        private static string Show(object value)
        {
            return value == null ? "null" : "'" + value + "'";
        }

        // Sends Passes filled models there and back; returns every member that did not survive, and every member
        // whose namesake on the other side holds another value. Members named in skip ("HO.Options") are not compared.
        private static List<string> Faults<TFrom, TTo>(Func<int, TFrom> make, Func<TFrom, TTo> there, Func<TTo, TFrom> back, params string[] skip)
        {
            var faults = new List<string>();
            for (int pass = 0; pass < Passes; pass++)
            {
                TFrom source = make(pass);
                TTo sent = there(source);
                TFrom returned = back(sent);
                faults.AddRange(Differences(source, returned, typeof(TFrom).Name + "."));
                faults.AddRange(NamesakesDiffering(source, sent, typeof(TFrom).Name + "."));
            }
            return faults.Where(f => !skip.Any(s => f.StartsWith(s + ":"))).Distinct().ToList();
        }

        private static void NoFaults(List<string> faults)
        {
            // One line a member and kind is enough; the same fault shows in every pass.
            var shown = faults.GroupBy(f => f.Substring(0, f.IndexOf(':')) + (f.Contains("came back") ? "" : " namesake")).Select(g => g.First());
            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, shown));
        }

        private static Desk.HO FilledProperty(int pass)
        {
            var ho = Filled<Desk.HO>(pass);
            ho.underwriting = Filled<Desk.Underwriting>(pass);
            ho.GarageList = new List<Desk.Garages> { Filled<Desk.Garages>(pass, 1), Filled<Desk.Garages>(pass, 2) };
            return ho;
        }

        // A quoting submission carries the lead as contracts (FormBelmeRo.Save.Client) and is read back with ToQRDesktop
        // (FormBelmeRo.14); the client must come back as it went, and a client loaded from a contract and sent again
        // must keep every contract member.
        [Fact]
        public void ClientComesBackFromTheFrontDoorMemberForMember()
        {
            NoFaults(Faults(p => Filled<Desk.Client>(p), c => c.ToQRFrontDoor(), c => c.ToQRDesktop()));
            NoFaults(Faults(p => Filled<Client>(p), c => c.ToQRDesktop(), c => c.ToQRFrontDoor()));
        }

        // The property with its underwriting answers and garages. About fifty of its members (carrier policy ids,
        // coverage flags) are also packed as JSON into Options, which the copy refreshes on the caller's HO first and
        // which on the way back has the last word over the member copied beside it.
        [Fact]
        public void PropertyWithUnderwritingGaragesAndPackedOptionsComesBack()
        {
            NoFaults(Faults(FilledProperty, c => c.ToQRFrontDoor(), c => c.ToQRDesktop()));
            // From the contract side Options starts empty (the copy fills it), and VYRDWaterSensor is a contract member
            // that the desktop HO does not have.
            NoFaults(Faults(p =>
            {
                var ho = Filled<HO>(p);
                ho.Options = null;
                ho.underwriting = Filled<Underwriting>(p);
                ho.GarageList = new List<Garages> { Filled<Garages>(p, 1) };
                return ho;
            }, c => c.ToQRDesktop(), c => c.ToQRFrontDoor(), "HO.Options", "HO.VYRDWaterSensor"));

            // Stale Options on the desktop HO are rewritten from its members before they are copied.
            Desk.HO property = FilledProperty(0);
            property.Options = JsonConvert.SerializeObject(new Desk.HO_Options { WindHailDeductible = "2%", TowerHillPolicyId = "OLD-1" });
            property.WindHailDeductible = "5%";
            HO sent = property.ToQRFrontDoor();
            JObject packed = JObject.Parse(sent.Options);
            Assert.Equal("5%", (string)packed["WindHailDeductible"]);
            Assert.Equal(property.TowerHillPolicyId, (string)packed["TowerHillPolicyId"]);
            Assert.Equal(sent.Options, property.Options);

            // On the way back the packed value wins over the member copied beside it; without Options the member stands.
            sent.WindHailDeductible = "1%";
            Assert.Equal("5%", sent.ToQRDesktop().WindHailDeductible);
            sent.Options = null;
            Assert.Equal("1%", sent.ToQRDesktop().WindHailDeductible);

            // A property without underwriting answers or garages goes and comes back without them.
            HO bare = new Desk.HO { GarageList = null }.ToQRFrontDoor();
            Assert.Null(bare.underwriting);
            Assert.Null(bare.GarageList);
            Desk.HO back = new HO().ToQRDesktop();
            Assert.Null(back.underwriting);
            Assert.Null(back.GarageList);
        }

        // The auto side of the lead: the policy (whose TheGeneralQuoteId and AAAQuoteId have no contract member and
        // travel only packed in Options), each driver with its violations, and each vehicle.
        [Fact]
        public void AutoPolicyDriversWithViolationsAndVehiclesComeBack()
        {
            NoFaults(Faults(p => Filled<Desk.AutoPolicy>(p), c => c.ToQRFrontDoor(), c => c.ToQRDesktop()));
            NoFaults(Faults(p =>
            {
                var driver = Filled<Desk.Driver>(p);
                driver.DriverViolationsList = new List<Desk.DriverViolation> { Filled<Desk.DriverViolation>(p, 1), Filled<Desk.DriverViolation>(p, 2) };
                return driver;
            }, c => c.ToQRFrontDoor(), c => c.ToQRDesktop()));
            NoFaults(Faults(p => Filled<Desk.Auto>(p), c => c.ToQRFrontDoor(), c => c.ToQRDesktop()));

            NoFaults(Faults(p => { var x = Filled<AutoPolicy>(p); x.Options = null; return x; }, c => c.ToQRDesktop(), c => c.ToQRFrontDoor(), "AutoPolicy.Options"));
            NoFaults(Faults(p =>
            {
                var driver = Filled<Driver>(p);
                driver.Options = null;
                driver.DriverViolationsList = new List<DriverViolation> { Filled<DriverViolation>(p, 1) };
                return driver;
            }, c => c.ToQRDesktop(), c => c.ToQRFrontDoor(), "Driver.Options"));
            NoFaults(Faults(p => { var x = Filled<Auto>(p); x.Options = null; return x; }, c => c.ToQRDesktop(), c => c.ToQRFrontDoor(), "Auto.Options"));

            // A driver with no violations list keeps none either way.
            Assert.Null(new Desk.Driver().ToQRFrontDoor().DriverViolationsList);
            Assert.Null(new Driver().ToQRDesktop().DriverViolationsList);
        }
    }
}
