/*
 * Describes one test on a home's year built or structure type, with the comparison and the target
 * stored as strings so they can come from text choices. Year built is compared numerically through
 * CompareValue. Structure type is always an exact string equality, whatever Condition says. Static
 * converters and the extension methods map between the enums and their display strings, which the
 * option lists supply.
 */
using System;
using System.Collections.Generic;

namespace CyviRix
{
    public class WindMitDefaultCondition
    {

        public enum Conditional
        {
            EqualTo,
            LessThan,
            LessThanOrEqualTo,
            GreaterThan,
            GreaterThanOrEqualTo
        }

        public enum ConditionalProperty
        {
            YearBuilt,
            StructureType
        }

        public ConditionalProperty ConditionProperty { get; set; }
        public Conditional Condition { get; set; }
        public string DesiredValue { get; set; }

        public WindMitDefaultCondition() { }

        public WindMitDefaultCondition(ConditionalProperty conditionalProperty, Conditional conditional, string desiredValue)
        {
            ConditionProperty = conditionalProperty;
            Condition = conditional;
            DesiredValue = desiredValue;
        }

        /// <summary>
        /// Reads YearBuilt and StructureType off the HO; the two-string overload below gives the
        /// same result for the same values.
        /// </summary>
        public bool ConditionMet(HO ho)
        {
            switch (ConditionProperty)
            {
                case ConditionalProperty.YearBuilt:
                    return CompareValue(ho.YearBuilt);
                case ConditionalProperty.StructureType:
                    return ho.StructureType == DesiredValue;
            }

            return true;
        }

        public bool ConditionMet(string yearBuilt, string structureType)
        {
            switch (ConditionProperty)
            {
                case ConditionalProperty.YearBuilt:
                    return CompareValue(yearBuilt);
                case ConditionalProperty.StructureType:
                    return structureType == DesiredValue;
            }

            return true;
        }

        /// <summary>
        /// Treats missing data as a pass: a blank DesiredValue returns true, and so does either
        /// side that is not a nonzero integer, because TryParse leaves 0 on failure. For example,
        /// actual "1998" with LessThan "2002" gives 1998 &lt; 2002, which is true; actual "" parses
        /// to 0 and passes any condition.
        /// </summary>
        private bool CompareValue(string actualValue)
        {
            if (string.IsNullOrWhiteSpace(DesiredValue))
                return true;

            int actual;
            int.TryParse(actualValue, out actual);
            int desired;
            int.TryParse(DesiredValue, out desired);

            // This also means a literal "0" on either side can never fail the test.
            if (actual == 0 || desired == 0)
                return true;

            switch (Condition)
            {
                case Conditional.EqualTo:
                    return actual == desired;
                case Conditional.LessThan:
                    return actual < desired;
                case Conditional.LessThanOrEqualTo:
                    return actual <= desired;
                case Conditional.GreaterThan:
                    return actual > desired;
                case Conditional.GreaterThanOrEqualTo:
                    return actual >= desired;
            }

            return true;
        }

        /// <summary>
        /// Accepts only the five exact strings. Greater-or-equal is written "=&gt;", so "&gt;="
        /// throws, as do null and the blank entry of GetConditonalOptions.
        /// </summary>
        public static Conditional ToConditional(string inequalityForm)
        {
            if (inequalityForm == "=")
                return Conditional.EqualTo;
            if (inequalityForm == ">")
                return Conditional.GreaterThan;
            if (inequalityForm == "=>")
                return Conditional.GreaterThanOrEqualTo;
            if (inequalityForm == "<")
                return Conditional.LessThan;
            if (inequalityForm == "<=")
                return Conditional.LessThanOrEqualTo;
            throw new ArgumentOutOfRangeException("Argument does not match any Enum values");
        }

        /// <summary>
        /// Matches the display strings exactly, case included; anything else, the blank option
        /// included, throws.
        /// </summary>
        public static ConditionalProperty ToConditionalProperty(string standardForm)
        {
            if (standardForm == "Structure Type")
                return ConditionalProperty.StructureType;
            if (standardForm == "Year Built")
                return ConditionalProperty.YearBuilt;

             throw new ArgumentOutOfRangeException("Argument does not match any Enum values");
        }

        public static List<string> GetConditonalOptions()
        {
            return new List<string> { "", "<", "<=", "=", "=>", ">" };
        }

        public static List<string> GetConditionalPropertyOptions()
        {
            return new List<string> { "", "Structure Type", "Year Built" };
        }
    }

    /// <summary>
    /// These are the inverses of ToConditionalProperty and ToConditional; an undefined enum value
    /// yields null instead of throwing.
    /// </summary>
    public static class WindMitDefaultConditionExtensions
    {
        public static string ToStandardForm(this WindMitDefaultCondition.ConditionalProperty conditionalProperty)
        {
            switch (conditionalProperty)
            {
                case WindMitDefaultCondition.ConditionalProperty.YearBuilt:
                    return "Year Built";
                case WindMitDefaultCondition.ConditionalProperty.StructureType:
                    return "Structure Type";
            }

            return null;
        }

        /// <summary>
        /// Returns "=&gt;" for GreaterThanOrEqualTo so that its output feeds back through
        /// ToConditional unchanged.
        /// </summary>
        public static string ToInequality(this WindMitDefaultCondition.Conditional conditional)
        {
            switch (conditional)
            {
                case WindMitDefaultCondition.Conditional.EqualTo:
                    return "=";
                case WindMitDefaultCondition.Conditional.LessThan:
                    return "<";
                case WindMitDefaultCondition.Conditional.LessThanOrEqualTo:
                    return "<=";
                case WindMitDefaultCondition.Conditional.GreaterThan:
                    return ">";
                case WindMitDefaultCondition.Conditional.GreaterThanOrEqualTo:
                    return "=>";
            }

            return null;
        }
    }
}
