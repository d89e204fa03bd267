/*
 * Converts objects to and from XML text with XmlSerializer, and snapshots the session objects held
 * in QRGlobals into a new timestamped folder. SaveObjectsToXML serializes the agency, user,
 * client, household, auto policy and every driver and auto into separate files. Each file is
 * written inside its own try block, so a failed write is logged and skipped. It then reads the
 * files that were written into a DataSet, merges them, and writes merged.xml. It returns that
 * file's path, or null. The two string helpers stand apart from that save path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CyviRix
{
    // Serialization
    public static class SerializerClass
    {
        /// <summary>
        /// Uses the runtime type of o, so a derived object's own public members are written, and a
        /// null argument throws at GetType. StringWriter makes the XML declaration report utf-16.
        /// </summary>
        public static string SerializeObjectToString(Object o)
        {
            StringWriter sw = new StringWriter();
            XmlSerializer xs = new XmlSerializer(o.GetType());
            xs.Serialize(sw, o);
            return sw.ToString();
        }

        /// <summary>
        /// Any failure while reading the text, such as malformed XML or a root element that does
        /// not match the type, yields null. Callers therefore cannot tell a failure from a null
        /// result. The serializer is built outside the try block, so a type it cannot handle still
        /// throws.
        /// </summary>
        public static Object DeserializeStringToObject(string s, Type type)
        {
            Object o;
            XmlSerializer xs = new XmlSerializer(type);
            try
            {
                using (StringReader reader = new StringReader(s))
                {
                    o = xs.Deserialize(reader);
                }
            }
            catch
            {
                return null;
            }
            return o;
        }

        public static string SaveObjectsToXML()
        {
            List<string> XMLs = new List<string>();

            // Create a folder to store all the xml's
            string name = CF.GetLettersOnly(QRGlobals.client.NameLast) + "_" + CF.GetLettersOnly(QRGlobals.client.NameFirst);
            // The timestamp has one-second resolution, so two saves for the same client within one
            // second share this folder, and the later save overwrites the earlier one's files.
            var xmlFolder = Path.Combine(QRGlobals.HistoryFolder, name + "_" + DateTime.Now.ToString("yyyyMMdd-HHmmss"));
            if (!Directory.Exists(xmlFolder))
            {
                // The directory is created only when it is missing; an existing folder is reused
                // as it stands.
                Directory.CreateDirectory(xmlFolder);
                CF.WaitUsingTicks(1);
            }

            // Agency
            XmlDocument doc = new XmlDocument();
            // This serializer is built outside the try block, so a failure here ends the whole
            // method instead of being logged.
            XmlSerializer ser = new XmlSerializer(QRGlobals.agency.GetType());
            try
            {
                using (MemoryStream memStm = new MemoryStream())
                {
                    ser.Serialize(memStm, QRGlobals.agency);
                    // Rewinds the stream after writing, since Load reads from the current position
                    // and would otherwise start at the end.
                    memStm.Position = 0;
                    doc.Load(memStm);
                    doc.Save(Path.Combine(xmlFolder, "agency.xml"));
                    // The path is recorded only after Save succeeds, so the merge step sees only
                    // files that actually exist.
                    XMLs.Add(Path.Combine(xmlFolder, "agency.xml"));
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("SaveObjectsToXML - Creating agency.xml error : " + ex.ToString(), "Serializer");
            }

            // User
            try
            {
                ser = new XmlSerializer(QRGlobals.User.GetType());
                using (MemoryStream memStm = new MemoryStream())
                {
                    ser.Serialize(memStm, QRGlobals.User);
                    memStm.Position = 0;
                    doc.Load(memStm);
                    doc.Save(Path.Combine(xmlFolder, "user.xml"));
                    XMLs.Add(Path.Combine(xmlFolder, "user.xml"));
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("SaveObjectsToXML - Creating user.xml error : " + ex.ToString(), "Serializer");
            }

            // client
            try
            {
                ser = new XmlSerializer(QRGlobals.client.GetType());
                using (MemoryStream memStm = new MemoryStream())
                {
                    ser.Serialize(memStm, QRGlobals.client);
                    memStm.Position = 0;
                    doc.Load(memStm);
                    doc.Save(Path.Combine(xmlFolder, "client.xml"));
                    XMLs.Add(Path.Combine(xmlFolder, "client.xml"));
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("SaveObjectsToXML - Creating client.xml error : " + ex.ToString(), "Serializer");
            }

            // household
            try
            {
                ser = new XmlSerializer(QRGlobals.ho.GetType());
                using (MemoryStream memStm = new MemoryStream())
                {
                    ser.Serialize(memStm, QRGlobals.ho);
                    memStm.Position = 0;
                    doc.Load(memStm);
                    doc.Save(Path.Combine(xmlFolder, "ho.xml"));
                    XMLs.Add(Path.Combine(xmlFolder, "ho.xml"));
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("SaveObjectsToXML - Creating ho.xml error : " + ex.ToString(), "Serializer");
            }

            // autopolicy
            try
            {
                ser = new XmlSerializer(QRGlobals.autoPolicy.GetType());
                using (MemoryStream memStm = new MemoryStream())
                {
                    ser.Serialize(memStm, QRGlobals.autoPolicy);
                    memStm.Position = 0;
                    doc.Load(memStm);
                    doc.Save(Path.Combine(xmlFolder, "autopolicy.xml"));
                    XMLs.Add(Path.Combine(xmlFolder, "autopolicy.xml"));
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("SaveObjectsToXML - Creating autopolicy.xml error : " + ex.ToString(), "Serializer");
            }

            // drivers
            for (int i=0; i < QRGlobals.DriversList.Count; i++)
            {
                // Driver files are named by list position (driver0.xml, driver1.xml, …). A driver
                // that fails leaves a gap in the numbering, and the log line does not include its
                // index.
                try
                {
                    ser = new XmlSerializer(QRGlobals.DriversList[i].GetType());
                    using (MemoryStream memStm = new MemoryStream())
                    {
                        ser.Serialize(memStm, QRGlobals.DriversList[i]);
                        memStm.Position = 0;
                        doc.Load(memStm);
                        doc.Save(Path.Combine(xmlFolder, "driver" + i.ToString() + ".xml"));
                        XMLs.Add(Path.Combine(xmlFolder, "driver" + i.ToString() + ".xml"));
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("SaveObjectsToXML - Creating driver.xml error : " + ex.ToString(), "Serializer");
                }
            }

            // Autos
            for (int i = 0; i < QRGlobals.AutosList.Count; i++)
            {
                // Autos follow the same pattern as drivers, named auto0.xml, auto1.xml and so on
                // by position in AutosList.
                try
                {
                    ser = new XmlSerializer(QRGlobals.AutosList[i].GetType());
                    using (MemoryStream memStm = new MemoryStream())
                    {
                        ser.Serialize(memStm, QRGlobals.AutosList[i]);
                        memStm.Position = 0;
                        doc.Load(memStm);
                        doc.Save(Path.Combine(xmlFolder, "auto" + i.ToString() + ".xml"));
                        XMLs.Add(Path.Combine(xmlFolder, "auto" + i.ToString() + ".xml"));
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("SaveObjectsToXML - Creating auto.xml error : " + ex.ToString(), "Serializer");
                }
            }

            // Merge all the xml's into one
            try
            {
                // If no file was written, nothing is merged and the method falls through to return
                // null.
                if (XMLs.Count > 0)
                {
                    XmlTextReader r = new XmlTextReader(XMLs[0]);
                    // Forbids DTDs and removes the resolver, so the files are read without
                    // resolving external entities.
                    r.DtdProcessing = DtdProcessing.Prohibit;
                    r.XmlResolver = null;
                    DataSet ds = new DataSet();
                    // The DataSet infers its tables from the first file, which is agency.xml
                    // whenever that save succeeded.
                    ds.ReadXml(r);
                    for (int f = 1; f < XMLs.Count; f++)
                    {
                        XmlTextReader rfile = new XmlTextReader(XMLs[f]);
                        rfile.DtdProcessing = DtdProcessing.Prohibit;
                        rfile.XmlResolver = null;
                        DataSet dsfile = new DataSet();
                        dsfile.ReadXml(rfile);
                        // Merge adds the tables and rows of each later file, widening the schema
                        // as new element types appear. The per-file readers are not closed here.
                        ds.Merge(dsfile);
                    }
                    string sfile = Path.Combine(xmlFolder, "merged.xml");
                    // Writes the combined data of every successfully saved object into one
                    // document next to the individual files.
                    ds.WriteXml(sfile);
                    return sfile;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("SaveObjectsToXML - Creating xml error : " + ex.ToString(), "Serializer");
            }
            // Null means either that no file was written or that the merge threw, and the cause is
            // in the log.
            return null;
        }
    }
}
