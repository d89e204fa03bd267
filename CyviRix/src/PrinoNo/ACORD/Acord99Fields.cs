/*
 * Holds the values of form 99 as a flat set of nullable string properties. Json.NET fills them
 * from JSON and writes them back under the key in each JsonProperty attribute. The class adds no
 * logic beyond overriding FormId with a fixed value, so it has no shared state between members and
 * no required call order. Values come in by deserialization or by direct assignment, and go out by
 * reading the properties or serializing them. There are 162 string properties: 150 incident
 * fields, which are six groups of 25 lettered rows, and 12 single fields for the form, insurer,
 * named insured, policy and producer.
 */
using PrinoNo;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Security.Cryptography;
using System.Windows.Forms;



namespace PrinoNo.ACORD {
    /// <summary>
    /// Each public string property maps to one field of the form by its JSON key. Nothing is parsed
    /// or checked here, so dates, amounts and codes stay as the text they were given. A key absent
    /// from the JSON leaves its property null on read.
    /// </summary>
    class Acord99Fields : AcordFields {
        /// <summary>
        /// This identifier ties the class to form 99. It must stay unique among the AcordFields
        /// subclasses, so that one form's values are never filled into another form.
        /// </summary>
        public override AcordFormId FormId => AcordFormId.Form_99;

        /// <summary>
        /// The letter suffixes A through Y give 25 incident rows. Row K, for example, is every
        /// property ending in _K across the seven AccidentConviction groups. A new row needs a
        /// property added to each group with the same letter, or that row ends up half-filled.
        /// </summary>
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_A")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_A { get; set; }
        /// <summary>
        /// Each lettered property is a separate auto-property with no logic behind it, so setting
        /// row B never touches row A or row C. Rows are linked only by sharing a letter, and
        /// nothing in the class keeps the groups of a row consistent with each other.
        /// </summary>
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_B")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_B { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_C")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_C { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_D")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_D { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_E")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_E { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_F")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_F { get; set; }
        /// <summary>
        /// A code keeps whatever text the JSON held. An empty string "" stays empty and is not the
        /// same as null, which comes from an absent key or an explicit JSON null, so a test for a
        /// blank row has to check both.
        /// </summary>
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_G")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_G { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_H")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_H { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_I")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_I { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_J")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_J { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_K")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_K { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_L")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_L { get; set; }
        /// <summary>
        /// Counting A as 1, M is the 13th slot and Y is the 25th, which is where the total of 25
        /// rows per group comes from.
        /// </summary>
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_M")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_M { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_N")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_N { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_O")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_O { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_P")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_P { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_Q")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_Q { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_R")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_R { get; set; }
        /// <summary>
        /// The code is free text, and no check limits it to a fixed set of values, so an
        /// unrecognised code passes through unchanged to whatever reads it.
        /// </summary>
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_S")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_S { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_T")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_T { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_U")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_U { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_V")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_V { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_W")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_W { get; set; }
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_X")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_X { get; set; }
        /// <summary>
        /// Y is the last slot of the group. A JSON key for a later letter, such as one ending in
        /// _Z, matches no property and is skipped by Json.NET's default missing-member handling
        /// without an error, so a 26th row is dropped.
        /// </summary>
        [JsonProperty("AccidentConviction_BodilyInjuryOrDeathCode_Y")]
        public String AccidentConviction_BodilyInjuryOrDeathCode_Y { get; set; }
        /// <summary>
        /// The JsonProperty key, not the C# name, is what is read and written. Renaming a property
        /// is harmless while its attribute string stays the same, but editing the string breaks
        /// existing JSON for that field.
        /// </summary>
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_A")]
        public String AccidentConviction_DriverProducerIdentifier_A { get; set; }
        /// <summary>
        /// Identifiers are strings, so an all-digit value keeps its exact text. No property
        /// converts or trims its value, so surrounding spaces stay as they were sent.
        /// </summary>
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_B")]
        public String AccidentConviction_DriverProducerIdentifier_B { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_C")]
        public String AccidentConviction_DriverProducerIdentifier_C { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_D")]
        public String AccidentConviction_DriverProducerIdentifier_D { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_E")]
        public String AccidentConviction_DriverProducerIdentifier_E { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_F")]
        public String AccidentConviction_DriverProducerIdentifier_F { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_G")]
        public String AccidentConviction_DriverProducerIdentifier_G { get; set; }
        /// <summary>
        /// The identifier in the _H slot belongs with IncidentDate_H, IncidentDescription_H and the
        /// other _H properties. Writing it under a different letter moves it into another row with
        /// no error.
        /// </summary>
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_H")]
        public String AccidentConviction_DriverProducerIdentifier_H { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_I")]
        public String AccidentConviction_DriverProducerIdentifier_I { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_J")]
        public String AccidentConviction_DriverProducerIdentifier_J { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_K")]
        public String AccidentConviction_DriverProducerIdentifier_K { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_L")]
        public String AccidentConviction_DriverProducerIdentifier_L { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_M")]
        public String AccidentConviction_DriverProducerIdentifier_M { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_N")]
        public String AccidentConviction_DriverProducerIdentifier_N { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_O")]
        public String AccidentConviction_DriverProducerIdentifier_O { get; set; }
        /// <summary>
        /// Setting a property to null after it held a value clears only that slot. The other five
        /// groups for row P keep their values, so clearing a whole row takes six assignments.
        /// </summary>
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_P")]
        public String AccidentConviction_DriverProducerIdentifier_P { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_Q")]
        public String AccidentConviction_DriverProducerIdentifier_Q { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_R")]
        public String AccidentConviction_DriverProducerIdentifier_R { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_S")]
        public String AccidentConviction_DriverProducerIdentifier_S { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_T")]
        public String AccidentConviction_DriverProducerIdentifier_T { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_U")]
        public String AccidentConviction_DriverProducerIdentifier_U { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_V")]
        public String AccidentConviction_DriverProducerIdentifier_V { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_W")]
        public String AccidentConviction_DriverProducerIdentifier_W { get; set; }
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_X")]
        public String AccidentConviction_DriverProducerIdentifier_X { get; set; }
        /// <summary>
        /// Code that walks the rows has to build each key itself, for example the group prefix plus
        /// the letter Y, because the class offers access only by property name and has no indexer
        /// or lookup by letter.
        /// </summary>
        [JsonProperty("AccidentConviction_DriverProducerIdentifier_Y")]
        public String AccidentConviction_DriverProducerIdentifier_Y { get; set; }
        /// <summary>
        /// Dates are kept as plain strings, so their format is whatever the JSON supplied, and no
        /// ordering or validity is enforced between rows.
        /// </summary>
        [JsonProperty("AccidentConviction_IncidentDate_A")]
        public String AccidentConviction_IncidentDate_A { get; set; }
        /// <summary>
        /// If Json.NET meets a JSON object or array where this string is expected, it throws
        /// instead of storing text. One malformed value in any row therefore fails the whole
        /// deserialization call, not just that row.
        /// </summary>
        [JsonProperty("AccidentConviction_IncidentDate_B")]
        public String AccidentConviction_IncidentDate_B { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_C")]
        public String AccidentConviction_IncidentDate_C { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_D")]
        public String AccidentConviction_IncidentDate_D { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_E")]
        public String AccidentConviction_IncidentDate_E { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_F")]
        public String AccidentConviction_IncidentDate_F { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_G")]
        public String AccidentConviction_IncidentDate_G { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_H")]
        public String AccidentConviction_IncidentDate_H { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_I")]
        public String AccidentConviction_IncidentDate_I { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_J")]
        public String AccidentConviction_IncidentDate_J { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_K")]
        public String AccidentConviction_IncidentDate_K { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_L")]
        public String AccidentConviction_IncidentDate_L { get; set; }
        /// <summary>
        /// When no key matches exactly, Json.NET falls back to a case-insensitive match. A key that
        /// differs only in letter case still lands on this property.
        /// </summary>
        [JsonProperty("AccidentConviction_IncidentDate_M")]
        public String AccidentConviction_IncidentDate_M { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_N")]
        public String AccidentConviction_IncidentDate_N { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_O")]
        public String AccidentConviction_IncidentDate_O { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_P")]
        public String AccidentConviction_IncidentDate_P { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_Q")]
        public String AccidentConviction_IncidentDate_Q { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_R")]
        public String AccidentConviction_IncidentDate_R { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_S")]
        public String AccidentConviction_IncidentDate_S { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_T")]
        public String AccidentConviction_IncidentDate_T { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_U")]
        public String AccidentConviction_IncidentDate_U { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_V")]
        public String AccidentConviction_IncidentDate_V { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_W")]
        public String AccidentConviction_IncidentDate_W { get; set; }
        [JsonProperty("AccidentConviction_IncidentDate_X")]
        public String AccidentConviction_IncidentDate_X { get; set; }
        /// <summary>
        /// If the JSON holds the same key twice, the setter runs once for each occurrence, so the
        /// value read last is the one kept.
        /// </summary>
        [JsonProperty("AccidentConviction_IncidentDate_Y")]
        public String AccidentConviction_IncidentDate_Y { get; set; }
        /// <summary>
        /// Free-text descriptions are copied as given. Length limits imposed by the form itself are
        /// not applied here.
        /// </summary>
        [JsonProperty("AccidentConviction_IncidentDescription_A")]
        public String AccidentConviction_IncidentDescription_A { get; set; }
        /// <summary>
        /// A description may contain line breaks, quotes or other characters that JSON escapes.
        /// Json.NET unescapes them on read and escapes them again on write, so the property holds
        /// the plain unescaped text.
        /// </summary>
        [JsonProperty("AccidentConviction_IncidentDescription_B")]
        public String AccidentConviction_IncidentDescription_B { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_C")]
        public String AccidentConviction_IncidentDescription_C { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_D")]
        public String AccidentConviction_IncidentDescription_D { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_E")]
        public String AccidentConviction_IncidentDescription_E { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_F")]
        public String AccidentConviction_IncidentDescription_F { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_G")]
        public String AccidentConviction_IncidentDescription_G { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_H")]
        public String AccidentConviction_IncidentDescription_H { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_I")]
        public String AccidentConviction_IncidentDescription_I { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_J")]
        public String AccidentConviction_IncidentDescription_J { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_K")]
        public String AccidentConviction_IncidentDescription_K { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_L")]
        public String AccidentConviction_IncidentDescription_L { get; set; }
        /// <summary>
        /// An empty description in row M says nothing about rows N through Y, because no property
        /// counts or tracks which rows are in use.
        /// </summary>
        [JsonProperty("AccidentConviction_IncidentDescription_M")]
        public String AccidentConviction_IncidentDescription_M { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_N")]
        public String AccidentConviction_IncidentDescription_N { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_O")]
        public String AccidentConviction_IncidentDescription_O { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_P")]
        public String AccidentConviction_IncidentDescription_P { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_Q")]
        public String AccidentConviction_IncidentDescription_Q { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_R")]
        public String AccidentConviction_IncidentDescription_R { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_S")]
        public String AccidentConviction_IncidentDescription_S { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_T")]
        public String AccidentConviction_IncidentDescription_T { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_U")]
        public String AccidentConviction_IncidentDescription_U { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_V")]
        public String AccidentConviction_IncidentDescription_V { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_W")]
        public String AccidentConviction_IncidentDescription_W { get; set; }
        [JsonProperty("AccidentConviction_IncidentDescription_X")]
        public String AccidentConviction_IncidentDescription_X { get; set; }
        /// <summary>
        /// With six incident groups of 25 slots each, one instance carries 6 × 25 = 150 incident
        /// properties, and a payload that fills every row supplies 150 such keys.
        /// </summary>
        [JsonProperty("AccidentConviction_IncidentDescription_Y")]
        public String AccidentConviction_IncidentDescription_Y { get; set; }
        /// <summary>
        /// The place of each incident is held per row and follows the same A to Y lettering as the
        /// other groups.
        /// </summary>
        [JsonProperty("AccidentConviction_PlaceOfIncident_A")]
        public String AccidentConviction_PlaceOfIncident_A { get; set; }
        /// <summary>
        /// A place is held as a single string. It is not split into parts, so whatever that one
        /// string holds is kept as one value.
        /// </summary>
        [JsonProperty("AccidentConviction_PlaceOfIncident_B")]
        public String AccidentConviction_PlaceOfIncident_B { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_C")]
        public String AccidentConviction_PlaceOfIncident_C { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_D")]
        public String AccidentConviction_PlaceOfIncident_D { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_E")]
        public String AccidentConviction_PlaceOfIncident_E { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_F")]
        public String AccidentConviction_PlaceOfIncident_F { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_G")]
        public String AccidentConviction_PlaceOfIncident_G { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_H")]
        public String AccidentConviction_PlaceOfIncident_H { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_I")]
        public String AccidentConviction_PlaceOfIncident_I { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_J")]
        public String AccidentConviction_PlaceOfIncident_J { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_K")]
        public String AccidentConviction_PlaceOfIncident_K { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_L")]
        public String AccidentConviction_PlaceOfIncident_L { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_M")]
        public String AccidentConviction_PlaceOfIncident_M { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_N")]
        public String AccidentConviction_PlaceOfIncident_N { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_O")]
        public String AccidentConviction_PlaceOfIncident_O { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_P")]
        public String AccidentConviction_PlaceOfIncident_P { get; set; }
        /// <summary>
        /// To copy or move a row, for example row Q into row A, each of the six groups has to be
        /// assigned by hand, because no method here moves or clears a whole row.
        /// </summary>
        [JsonProperty("AccidentConviction_PlaceOfIncident_Q")]
        public String AccidentConviction_PlaceOfIncident_Q { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_R")]
        public String AccidentConviction_PlaceOfIncident_R { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_S")]
        public String AccidentConviction_PlaceOfIncident_S { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_T")]
        public String AccidentConviction_PlaceOfIncident_T { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_U")]
        public String AccidentConviction_PlaceOfIncident_U { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_V")]
        public String AccidentConviction_PlaceOfIncident_V { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_W")]
        public String AccidentConviction_PlaceOfIncident_W { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_X")]
        public String AccidentConviction_PlaceOfIncident_X { get; set; }
        [JsonProperty("AccidentConviction_PlaceOfIncident_Y")]
        public String AccidentConviction_PlaceOfIncident_Y { get; set; }
        /// <summary>
        /// Amounts are strings, so "1,500" and "1500" are both accepted unchanged. Any arithmetic
        /// on them needs its own parsing and must handle empty or null values.
        /// </summary>
        [JsonProperty("AccidentConviction_PropertyDamageAmount_A")]
        public String AccidentConviction_PropertyDamageAmount_A { get; set; }
        /// <summary>
        /// Summing amounts needs parsing per row. With "1,500" in row A and "250" in row B, an
        /// invariant-culture number parse that allows thousands separators gives 1500 and 250, a
        /// total of 1750. A null or "" row has to be skipped or counted as zero before the parse.
        /// </summary>
        [JsonProperty("AccidentConviction_PropertyDamageAmount_B")]
        public String AccidentConviction_PropertyDamageAmount_B { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_C")]
        public String AccidentConviction_PropertyDamageAmount_C { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_D")]
        public String AccidentConviction_PropertyDamageAmount_D { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_E")]
        public String AccidentConviction_PropertyDamageAmount_E { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_F")]
        public String AccidentConviction_PropertyDamageAmount_F { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_G")]
        public String AccidentConviction_PropertyDamageAmount_G { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_H")]
        public String AccidentConviction_PropertyDamageAmount_H { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_I")]
        public String AccidentConviction_PropertyDamageAmount_I { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_J")]
        public String AccidentConviction_PropertyDamageAmount_J { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_K")]
        public String AccidentConviction_PropertyDamageAmount_K { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_L")]
        public String AccidentConviction_PropertyDamageAmount_L { get; set; }
        /// <summary>
        /// Extra characters stay part of the value, so " 300" keeps its leading space. A comparison
        /// of the raw strings can then differ from a comparison of the parsed numbers.
        /// </summary>
        [JsonProperty("AccidentConviction_PropertyDamageAmount_M")]
        public String AccidentConviction_PropertyDamageAmount_M { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_N")]
        public String AccidentConviction_PropertyDamageAmount_N { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_O")]
        public String AccidentConviction_PropertyDamageAmount_O { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_P")]
        public String AccidentConviction_PropertyDamageAmount_P { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_Q")]
        public String AccidentConviction_PropertyDamageAmount_Q { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_R")]
        public String AccidentConviction_PropertyDamageAmount_R { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_S")]
        public String AccidentConviction_PropertyDamageAmount_S { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_T")]
        public String AccidentConviction_PropertyDamageAmount_T { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_U")]
        public String AccidentConviction_PropertyDamageAmount_U { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_V")]
        public String AccidentConviction_PropertyDamageAmount_V { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_W")]
        public String AccidentConviction_PropertyDamageAmount_W { get; set; }
        [JsonProperty("AccidentConviction_PropertyDamageAmount_X")]
        public String AccidentConviction_PropertyDamageAmount_X { get; set; }
        /// <summary>
        /// On write, Json.NET's default settings emit a null amount as a JSON null under its key
        /// rather than leaving the key out. Serializing an empty instance therefore still produces
        /// every key.
        /// </summary>
        [JsonProperty("AccidentConviction_PropertyDamageAmount_Y")]
        public String AccidentConviction_PropertyDamageAmount_Y { get; set; }
        /// <summary>
        /// The page fields and edition identifier describe the printed form rather than an
        /// incident. They have only an A slot, because they occur once per form.
        /// </summary>
        [JsonProperty("Form_CurrentPageNumber_A")]
        public String Form_CurrentPageNumber_A { get; set; }
        /// <summary>
        /// The edition identifier is stored as text and is not checked against FormId.
        /// </summary>
        [JsonProperty("Form_EditionIdentifier_A")]
        public String Form_EditionIdentifier_A { get; set; }
        /// <summary>
        /// The current and total page numbers are separate strings with no check between them. A
        /// current page of "3" with a total of "2" is held without complaint, and any page
        /// arithmetic needs its own parsing.
        /// </summary>
        [JsonProperty("Form_TotalPageNumber_A")]
        public String Form_TotalPageNumber_A { get; set; }
        /// <summary>
        /// The insurer, insured, policy and producer fields below appear once per form, hence the
        /// single _A suffix, unlike the 25 incident rows above.
        /// </summary>
        [JsonProperty("Insurer_FullName_A")]
        public String Insurer_FullName_A { get; set; }
        /// <summary>
        /// The NAIC code is kept as a string, so leading zeros survive a round trip through JSON.
        /// </summary>
        [JsonProperty("Insurer_NAICCode_A")]
        public String Insurer_NAICCode_A { get; set; }
        /// <summary>
        /// The insured's full name and initials are stored apart. The initials are not derived from
        /// the name, so the two can disagree, and both must be set when both are needed.
        /// </summary>
        [JsonProperty("NamedInsured_FullName_A")]
        public String NamedInsured_FullName_A { get; set; }
        [JsonProperty("NamedInsured_Initials_A")]
        public String NamedInsured_Initials_A { get; set; }
        /// <summary>
        /// The signature date is free text like the incident dates, and no format is enforced here.
        /// </summary>
        [JsonProperty("NamedInsured_SignatureDate_A")]
        public String NamedInsured_SignatureDate_A { get; set; }
        /// <summary>
        /// The effective date is independent of the incident dates and the signature date. No
        /// member compares them, so any relation between them is left to the caller.
        /// </summary>
        [JsonProperty("Policy_EffectiveDate_A")]
        public String Policy_EffectiveDate_A { get; set; }
        /// <summary>
        /// A policy number may hold letters, dashes or leading zeros. Because it is a string, all
        /// of these are kept exactly as given.
        /// </summary>
        [JsonProperty("Policy_PolicyNumberIdentifier_A")]
        public String Policy_PolicyNumberIdentifier_A { get; set; }
        /// <summary>
        /// The producer's customer identifier is a string and is passed through unchanged.
        /// </summary>
        [JsonProperty("Producer_CustomerIdentifier_A")]
        public String Producer_CustomerIdentifier_A { get; set; }
        /// <summary>
        /// A single field added here needs both an auto-property and a JsonProperty key of its own.
        /// Without the attribute, Json.NET binds the property by its C# name, which then ties the
        /// JSON key to any later rename.
        /// </summary>
        [JsonProperty("Producer_FullName_A")]
        public String Producer_FullName_A { get; set; }
    }
}
