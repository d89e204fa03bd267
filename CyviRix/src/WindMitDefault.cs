/*
 * Pairs a WindMit of default answers with a set of conditions keyed by the property they test, so
 * that a default applies only to homes that match. Callers check ConditionsMet against an HO or
 * against a year-built and structure-type pair. They then call ApplyDefaults to fill the HO's
 * blank wind-mitigation fields from the stored WindMit.
 */
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public class WindMitDefault
    {
        /// <summary>
        /// Keyed by ConditionProperty, so the set holds at most one condition per enum value, which
        /// makes two in all.
        /// </summary>
        public Dictionary<WindMitDefaultCondition.ConditionalProperty, WindMitDefaultCondition> WindMitConditions { get; private set; }
        public WindMit WindMit { get; set; }

        public WindMitDefault()
        {
            WindMit = new WindMit();
            WindMitConditions = new Dictionary<WindMitDefaultCondition.ConditionalProperty, WindMitDefaultCondition>();
        }

        public WindMitDefault(WindMit windMit)
        {
            WindMit = windMit;
            WindMitConditions = new Dictionary<WindMitDefaultCondition.ConditionalProperty, WindMitDefaultCondition>();
        }

        /// <summary>
        /// Each condition goes through AddWindMitCondition, so a later entry for the same property
        /// replaces an earlier one.
        /// </summary>
        public WindMitDefault(WindMit windMit, List<WindMitDefaultCondition> windMitConditions)
        {
            WindMit = windMit;
            WindMitConditions = new Dictionary<WindMitDefaultCondition.ConditionalProperty, WindMitDefaultCondition>();
            foreach (var condition in windMitConditions)
                AddWindMitCondition(condition);
        }

        /// <summary>
        /// Keeps the caller's dictionary itself rather than a copy, so later Add and Remove calls
        /// change that same object.
        /// </summary>
        public WindMitDefault(WindMit windMit, Dictionary<WindMitDefaultCondition.ConditionalProperty, WindMitDefaultCondition> windMitConditions)
        {
            WindMit = windMit;
            WindMitConditions = windMitConditions;
        }

        public void AddWindMitCondition(WindMitDefaultCondition condition)
        {
            WindMitConditions[condition.ConditionProperty] = condition;
        }

        /// <summary>
        /// Removes whatever condition is stored under the given condition's property, even when the
        /// stored one is a different instance with other values.
        /// </summary>
        public void RemoveWindMitCondition(WindMitDefaultCondition condition)
        {
            WindMitConditions.Remove(condition.ConditionProperty);
        }

        /// <summary>
        /// All over an empty set is true, so a default with no conditions matches any home.
        /// </summary>
        public bool ConditionsMet(HO ho)
        {
            return WindMitConditions.All(x => x.Value.ConditionMet(ho));
        }
        public bool ConditionsMet(string yearBuilt, string structureType)
        {
            return WindMitConditions.All(x => x.Value.ConditionMet(yearBuilt, structureType));
        }

        /// <summary>
        /// Fills only fields that are null, empty or whitespace and never overwrites answers
        /// already on the HO; FormType is not copied. When OpeningProtection is filled,
        /// OpeningProtectionA3 is set to false along with it.
        /// </summary>
        public void ApplyDefaults(ref HO ho)
        {
            if (string.IsNullOrWhiteSpace(ho.RoofCovering))
                ho.RoofCovering = WindMit.RoofCovering;
            if (string.IsNullOrWhiteSpace(ho.RoofDeckAttachment))
                ho.RoofDeckAttachment = WindMit.RoofDeckAttachment;
            if (string.IsNullOrWhiteSpace(ho.RoofWallConnection))
                ho.RoofWallConnection = WindMit.RoofWallConnection;
            if (string.IsNullOrWhiteSpace(ho.SecondaryWaterResistance))
                ho.SecondaryWaterResistance = WindMit.SecondaryWaterResistance;
            if (string.IsNullOrWhiteSpace(ho.OpeningProtection))
            {
                ho.OpeningProtection = WindMit.OpeningProtection;
                ho.OpeningProtectionA3 = false;
            }
        }
    }
}
