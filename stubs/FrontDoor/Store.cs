// Stand-in for the front-door service's database: each stored record is one JSON file, <folder>/<table>/<id>.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FrontDoor
{
    internal class Store
    {
        private static readonly object Gate = new object();
        private readonly string root;

        // Members that fail to convert (a getter that throws, a type that differs between the program's
        // model and its contract) are left out instead of failing the whole record.
        internal static readonly JsonSerializer Json = JsonSerializer.Create(new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            Error = (sender, e) => e.ErrorContext.Handled = true
        });

        internal Store(string root)
        {
            this.root = root;
        }

        internal List<JObject> All(string table)
        {
            lock (Gate)
            {
                string folder = Path.Combine(root, table);
                if (!Directory.Exists(folder))
                    return new List<JObject>();
                return Directory.GetFiles(folder, "*.json")
                    .Select(f => JObject.Parse(File.ReadAllText(f)))
                    .OrderBy(o => (string)o["Id"], Comparer<string>.Create(CompareIds))
                    .ToList();
            }
        }

        internal List<JObject> Where(string table, Func<JObject, bool> match)
        {
            return All(table).Where(match).ToList();
        }

        internal JObject Get(string table, object id)
        {
            lock (Gate)
            {
                string file = FileOf(table, id);
                return File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : null;
            }
        }

        /// <summary>
        /// Writes the record under its Id. A record without one (0, empty or an empty Guid) gets the next number of
        /// its table, or a new Guid when guidId is set. Returns the Id.
        /// </summary>
        internal string Put(string table, JObject record, bool guidId = false)
        {
            lock (Gate)
            {
                string id = (string)record["Id"];
                if (string.IsNullOrEmpty(id) || id == "0" || id == Guid.Empty.ToString())
                {
                    if (guidId)
                        record["Id"] = Guid.NewGuid();
                    else
                        record["Id"] = NextId(table);
                    id = (string)record["Id"];
                }
                Directory.CreateDirectory(Path.Combine(root, table));
                File.WriteAllText(FileOf(table, id), record.ToString(Formatting.Indented));
                return id;
            }
        }

        internal bool Delete(string table, object id)
        {
            lock (Gate)
            {
                string file = FileOf(table, id);
                if (!File.Exists(file))
                    return false;
                File.Delete(file);
                return true;
            }
        }

        private int NextId(string table)
        {
            string folder = Path.Combine(root, table);
            if (!Directory.Exists(folder))
                return 1;
            int max = 0;
            foreach (string f in Directory.GetFiles(folder, "*.json"))
            {
                int n;
                if (int.TryParse(Path.GetFileNameWithoutExtension(f), out n) && n > max)
                    max = n;
            }
            return max + 1;
        }

        private string FileOf(string table, object id)
        {
            string name = Convert.ToString(id);
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.Contains(".."))
                throw new ArgumentException("Bad id: " + name);
            return Path.Combine(root, table, name + ".json");
        }

        private static int CompareIds(string a, string b)
        {
            int x, y;
            if (int.TryParse(a, out x) && int.TryParse(b, out y))
                return x.CompareTo(y);
            return string.CompareOrdinal(a, b);
        }

        // The program sends and reads some records as XML (its SerializerClass: XmlSerializer of the type).
        internal static T FromXml<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        internal static string ToXml<T>(T value)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
                return writer.ToString();
            }
        }

        internal static JObject ToJObject(object value)
        {
            return JObject.FromObject(value, Json);
        }

        internal static T To<T>(JToken record)
        {
            return record == null ? default(T) : record.ToObject<T>(Json);
        }
    }
}
