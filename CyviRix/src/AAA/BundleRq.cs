/*
 * Builds the object graph that XmlSerializer turns into an ACORD personal auto quote inquiry, and
 * reads it back. Request is the root and holds the sign-on block (SignonRq) and the service block
 * (InsuranceSvcRq). The service block's PersAutoPolicyQuoteInqRq gathers the insured parties, the
 * policy, the drivers and vehicles, and the locations. Element names come from property names
 * unless an XmlElement or XmlAttribute gives one. Records point at each other through id
 * attributes (PersDriver.Id, PersVeh.Id, Location.Id), which the various Ref attributes echo as
 * plain strings. Most values are strings, so the caller must format dates, amounts and codes
 * before serializing.
 */
using System;
using System.Collections.Generic;

namespace CyviRix.AAA
{
    /// <summary>
    /// One vehicle on the quote. Id, LocationRef and RatedDriverRef are written as attributes on
    /// the PersVeh element, and every other property becomes a child element.
    /// </summary>
    public class PersVeh
    {
        public ItemIdInfo ItemIdInfo { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// ModelYear is a non-nullable int, so XmlSerializer always writes it; an unset year is
        /// written as 0 rather than left out.
        /// </summary>
        public int ModelYear { get; set; }
        public string VehBodyTypeCd { get; set; }
        public string NumDaysDrivenPerWeek { get; set; }
        public EstimatedAnnualDistance EstimatedAnnualDistance { get; set; }
        public string VehIdentificationNumber { get; set; }
        public string AntiLockBrakeCd { get; set; }
        public DistanceOneWay DistanceOneWay { get; set; }
        public string NewVehInd { get; set; }
        public string AntiTheftDeviceCd { get; set; }
        public string VehUseCd { get; set; }
        public string AirBagTypeCd { get; set; }
        public string AAASafetyInspectionInd { get; set; }
        /// <summary>
        /// C# identifiers cannot hold a dot, so the attribute supplies the exact element name
        /// com.aciaagent_BizUse; the other com.aciaagent_ properties below work the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElement("com.aciaagent_BizUse")]
        public string ComAciaagentBizUse { get; set; }
        public string CostNewAmt { get; set; }
        /// <summary>
        /// The given name equals the property name, so this attribute does not change the element
        /// name.
        /// </summary>
        [System.Xml.Serialization.XmlElement("VehicleSafetyInspectionDt")]
        public string VehicleSafetyInspectionDt { get; set; }
        /// <summary>
        /// With XmlElement on a list, each Coverage is written as a repeated Coverage element
        /// directly under PersVeh, with no wrapper element; a null or empty list writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public List<Coverage> Coverage { get; set; }
        [System.Xml.Serialization.XmlElement("com.aciaagent_PerformanceModInd")]
        public string ComAciaagentPerformanceModInd { get; set; }
        [System.Xml.Serialization.XmlElement("com.aciaagent_Oem")]
        public string ComAciaagentOem { get; set; }
        [System.Xml.Serialization.XmlElement("com.aciaagent_DamagedInd")]
        public string ComAciaagentDamagedInd { get; set; }
        [System.Xml.Serialization.XmlElement("com.aciaagent_NbrOwners")]
        public string ComAciaagentNbrOwners { get; set; }
        [System.Xml.Serialization.XmlAttribute("id")]
        public string Id { get; set; }
        [System.Xml.Serialization.XmlAttribute("LocationRef")]
        public string LocationRef { get; set; }
        [System.Xml.Serialization.XmlAttribute("RatedDriverRef")]
        public string RatedDriverRef { get; set; }
        /// <summary>
        /// Text has no XmlText attribute, so it is written as a child element named Text, not as
        /// the text content of PersVeh.
        /// </summary>
        public string Text { get; set; }
    }
    /// <summary>
    /// An empty subclass: it inherits NumUnits and serializes exactly like DistanceOneWay. Only the
    /// C# type differs, and the element name comes from the PersVeh property.
    /// </summary>
    public class EstimatedAnnualDistance : DistanceInMiles
    {

    }

    public class DistanceOneWay : DistanceInMiles
    {

    }

    public class DistanceInMiles
    {
        /// <summary>
        /// The count is carried as text, and nothing here checks that it is numeric or in range.
        /// </summary>
        public string NumUnits { get; set; }
    }
   
    /// <summary>
    /// Wrapping Amt in a class nests it, giving FormatCurrencyAmt then Amt inside the parent Limit.
    /// </summary>
    public class FormatCurrencyAmt
    {
        public string Amt { get; set; }
    }

    public class Deductible
    {
        public string FormatInteger { get; set; }
        public string DeductibleAppliesToCd { get; set; }
    }

    public class Option {
        public string OptionTypeCd { get; set; }
        public string OptionCd { get; set; }
    }

    public class QuoteInfo
    {
        public string CompanysQuoteNumber { get; set; }
    }

    /// <summary>
    /// XmlRoot makes the serializer write the root element as ACORD instead of Request;
    /// deserializing likewise expects an ACORD root.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("ACORD")]
    public class Request
    {
        public SignonRq SignonRq { get; set; }
        public InsuranceSvcRq InsuranceSvcRq { get; set; }
    }

    public class CustId
    {
        public string SPName { get; set; }
        public string CustPermId { get; set; }
    }

    public class CustPswd
    {
        public string EncryptionTypeCd { get; set; }
        public string Pswd { get; set; }
    }

    /// <summary>
    /// Groups the customer id and password, which sit under SignonRq as SignonPswd, then CustId and
    /// CustPswd.
    /// </summary>
    public class SignonPswd
    {
        public CustId CustId { get; set; }
        public CustPswd CustPswd { get; set; }
    }

    public class ClientApp
    {
        public string Org { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
    }

    public class SignonRq
    {
        public SignonPswd SignonPswd { get; set; }
        public string ClientDt { get; set; }
        public string CustLangPref { get; set; }
        public ClientApp ClientApp { get; set; }
    }

    public class Addr
    {
        public string AddrTypeCd { get; set; }
        public string Addr1 { get; set; }
        public string Addr2 { get; set; }
        public string City { get; set; }
        public string StateProvCd { get; set; }
        public string PostalCode { get; set; }
    }

    public class PhoneInfo
    {
        public string PhoneTypeCd { get; set; }
        public string CommunicationUseCd { get; set; }
        public string PhoneNumber { get; set; }
    }

    public class EmailInfo
    {
        public string EmailAddr { get; set; }
    }

    /// <summary>
    /// Phone numbers repeat as sibling PhoneInfo elements, while email allows a single EmailInfo.
    /// </summary>
    public class Communications
    {
        [System.Xml.Serialization.XmlElement]
        public List<PhoneInfo> PhoneInfo { get; set; }
        public EmailInfo EmailInfo { get; set; }
    }

    public class InsuredOrPrincipalInfo
    {
        public string InsuredOrPrincipalRoleCd { get; set; }
        public PersonInfo PersonInfo { get; set; }
    }

    public class InsuredOrPrincipal
    {
        public GeneralPartyInfo GeneralPartyInfo { get; set; }
        public InsuredOrPrincipalInfo InsuredOrPrincipalInfo { get; set; }
    }

    /// <summary>
    /// Drivers and vehicles are written as flat runs of PersDriver and PersVeh elements after
    /// LOBCd.
    /// </summary>
    public class PersAutoLineBusiness
    {
        public string LOBCd { get; set; }
        [System.Xml.Serialization.XmlElement]
        public List<PersDriver> PersDriver { get; set; }
        [System.Xml.Serialization.XmlElement]
        public List<PersVeh> PersVeh { get; set; }
    }

    public class PersPolicy
    {
        public string LOBCd { get; set; }
        public string NAICCd { get; set; }
        public string ControllingStateProvCd { get; set; }
        public ContractTerm ContractTerm { get; set; }
        [System.Xml.Serialization.XmlElement]
        public List<OtherOrPriorPolicy> OtherOrPriorPolicy { get; set; }
        public PaymentOption PaymentOption { get; set; }
        public QuoteInfo QuoteInfo { get; set; }
        [System.Xml.Serialization.XmlElement]
        public List<QuestionAnswer> QuestionAnswer { get; set; }
        public string PersApplicationInfo { get; set; }
        /// <summary>
        /// The property name is plural, but the attribute names each list entry AccidentViolation,
        /// one element per violation.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AccidentViolation")]
        public List<AccidentViolation> AccidentViolations { get; set; }
        [System.Xml.Serialization.XmlElement]
        public List<DriverVeh> DriverVeh { get; set; }
        [System.Xml.Serialization.XmlElement("com.aciaagent_Plan")]
        public string ComAciaagentPlan { get; set; }
        [System.Xml.Serialization.XmlElement("com.aciaagent_Membership")]
        public string ComAciaagentMembership { get; set; }
        [System.Xml.Serialization.XmlElement("com.aciaagent_MembershipSinceDate")]
        public string ComAciaagentMembershipSinceDate { get; set; }
        [System.Xml.Serialization.XmlElement("com.aciaagent_MultiProduct")]
        public string ComAciaagentMultiProduct { get; set; }
        public string PaperLessInd { get; set; }
    }

    public class PaymentOption
    {
        /// <summary>
        /// PaymentPlanCd is a class, not a string, so the code is nested as PaymentPlanCd then
        /// Code.
        /// </summary>
        public PaymentPlanCd PaymentPlanCd { get; set; }
        public string MethodPaymentCd { get; set; }
    }

    public class PaymentPlanCd
    {
        public string Code { get; set; }
    }

    public class AccidentViolation
    {
        /// <summary>
        /// Written as an attribute on each AccidentViolation element, so a violation can be tied to
        /// a driver by id.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("DriverRef")]
        public string DriverRef { get; set; }
        public string AccidentViolationDt { get; set; }
        public string AccidentViolationDesc { get; set; }
        /// <summary>
        /// The element takes its name from the property (DamageTotalAmt), not from the type
        /// DamageTotal.
        /// </summary>
        public DamageTotal DamageTotalAmt { get; set; }
    }

    public class DamageTotal
    {
        public string Amt { get; set; }
    }

    public class ContractTerm
    {
        public string EffectiveDt { get; set; }
        public string ExpirationDt { get; set; }
        public DurationPeriod DurationPeriod { get; set; }
        public string ContinuousInd { get; set; }
    }

    public class DurationPeriod
    {
        public string NumUnits { get; set; }
        public string UnitMeasurementCd { get; set; }
    }

    /// <summary>
    /// One prior or other policy. Unlike PersVeh, it holds a single Coverage, not a list.
    /// </summary>
    public class OtherOrPriorPolicy
    {
        public string PolicyCd { get; set; }
        public string PolicyNumber { get; set; }
        public string LOBCd { get; set; }
        public string NAICCd { get; set; }
        public string InsurerName { get; set; }
        public ContractTerm ContractTerm { get; set; }
        public LengthTimeWithPreviousInsurer LengthTimeWithPreviousInsurer { get; set; }
        public Coverage Coverage { get; set; }
        public PolicyAmt PolicyAmt { get; set; }
        /// <summary>
        /// DriverRef is an attribute here too, matched by string to a PersDriver id.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("DriverRef")]
        public string DriverRef { get; set; }
        public string Text { get; set; }
    }

    public class PolicyAmt
    {
        public string Amt { get; set; }
        public string CurCd { get; set; }
    }

    public class LengthTimeWithPreviousInsurer
    {
        public string NumUnits { get; set; }
        public string UnitMeasurementCd { get; set; }
    }

    public class Coverage
    {
        public string CoverageCd { get; set; }
        public string CoverageDesc { get; set; }
        /// <summary>
        /// Several limits repeat as sibling Limit elements inside the Coverage element.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public List<Limit> Limit {
            get; set;
        }
        public Deductible Deductible { get; set; }
        /// <summary>
        /// Options are flattened the same way, as repeated Option elements.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public List<Option> Option { get; set; }
    }

    public class Limit
    {
        public string FormatInteger { get; set; }
        public FormatCurrencyAmt FormatCurrencyAmt { get; set; }
        public string LimitAppliesToCd { get; set; }
    }

    public class QuestionAnswer
    {
        public string QuestionCd { get; set; }
        public string YesNoCd { get; set; }
        public string QuestionText { get; set; }
    }

    /// <summary>
    /// Links one driver to one vehicle through two id attributes. UsePct is free text, and nothing
    /// checks that the shares for a vehicle add up to any total.
    /// </summary>
    public class DriverVeh
    {
        public string UsePct { get; set; }
        [System.Xml.Serialization.XmlAttribute("DriverRef")]
        public string DriverRef { get; set; }
        [System.Xml.Serialization.XmlAttribute("VehRef")]
        public string VehRef { get; set; }
    }

	/// <summary>
	/// The body of the quote inquiry. Its RqUID is a separate string from the one on
	/// InsuranceSvcRq, and nothing here keeps the two in step.
	/// </summary>
	public class PersAutoPolicyQuoteInqRq
	{
        public string RqUID { get; set; }
        public string TransactionRequestDt { get; set; }
        public string CurCd { get; set; }
        public Producer Producer { get; set; }
        [System.Xml.Serialization.XmlElement]
        public List<InsuredOrPrincipal> InsuredOrPrincipal { get; set; }
        public PersPolicy PersPolicy { get; set; }
        public PersAutoLineBusiness PersAutoLineBusiness { get; set; }
        /// <summary>
        /// Locations repeat as sibling Location elements, each with its own id attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public List<Location> Location { get; set; }
    }

    public class Location
    {
        /// <summary>
        /// Here ItemIdInfo is a plain string, while PersVeh and PersDriver use the ItemIdInfo
        /// class, so this element carries text instead of a nested InsurerId.
        /// </summary>
        public string ItemIdInfo { get; set; }
        public Addr Addr { get; set; }

        /// <summary>
        /// AttributeName = "id" is the named-argument form of the XmlAttribute("id") used
        /// elsewhere, and it writes the same attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }
    }

    public class InsuranceSvcRq
    {
        public string RqUID { get; set; }
        public PersAutoPolicyQuoteInqRq PersAutoPolicyQuoteInqRq { get; set; }
    }

    public class Producer
    {
        public ProducerInfo ProducerInfo { get; set; }
    }
    public class ProducerInfo
    {
        public string ContractNumber { get; set; }
    }

    public class ItemIdInfo
    {
        /// <summary>
        /// InsurerId is an int, so it is always serialized, as 0 when unset.
        /// </summary>
        public int InsurerId { get; set; }
    }

    public class PersonInfo
    {
        public string GenderCd { get; set; }
        public string BirthDt { get; set; }
        public string MaritalStatusCd { get; set; }
        public string OccupationClassCd { get; set; }
        public string OccupationDesc { get; set; }
        public string EducationLevelCd { get; set; }
    }

    /// <summary>
    /// Shared by InsuredOrPrincipal and PersDriver. Addresses repeat as sibling Addr elements.
    /// </summary>
    public class GeneralPartyInfo
    {
        public NameInfo NameInfo { get; set; }
        [System.Xml.Serialization.XmlElement]
        public List<Addr> Addr { get; set; }
        public Communications Communications { get; set; }
    }

    public class NameInfo
    {
        public PersonName PersonName { get; set; }
        public TaxIdentity TaxIdentity { get; set; }
    }

    public class PersonName
    {
        public string Surname { get; set; }
        public string GivenName { get; set; }
    }

    public class TaxIdentity
    {
        public string TaxIdTypeCd { get; set; }
        public string TaxId { get; set; }
    }

    public class PersDriver
    {
        public ItemIdInfo ItemIdInfo { get; set; }
        public GeneralPartyInfo GeneralPartyInfo { get; set; }
        public DriverInfo DriverInfo { get; set; }
        public PersDriverInfo PersDriverInfo { get; set; }
        [System.Xml.Serialization.XmlElement("com.aciaagent_UBIEnrollmentInd")]
        public string ComAciaagentUBIEnrollmentInd { get; set; }
        /// <summary>
        /// Serialized as an attribute; vehicles and violations point at this driver through
        /// RatedDriverRef and DriverRef, so the values must match.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("id")]
        public string Id { get; set; }
    }

    public class DriverInfo
    {
        public PersonInfo PersonInfo { get; set; }
        public License License { get; set; }
    }

    public class License
    {
        public string LicensedDt { get; set; }
        public string LicensePermitNumber { get; set; }
        public string StateProvCd { get; set; }
    }

    public class PersDriverInfo
    {
        public string DriverTypeCd { get; set; }
        public string DefensiveDriverCd { get; set; }
        public string DriverTrainingInd { get; set; }
        public string GoodStudentCd { get; set; }
        public string DriverRelationshipToApplicantCd { get; set; }
        public string DistantStudentInd { get; set; }
    }
}
