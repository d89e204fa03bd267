/*
 * Builds XPath strings that locate page elements by tag and attribute value, logging each one to
 * the given site log file unless skipLog is set. Create makes the base expression and
 * CreateChildXPath makes it relative. The remaining helpers build attribute predicates and join
 * two expressions with a union or an "or". Values are concatenated into double-quoted literals as
 * given.
 */
using System;

namespace CyviRix
{
    public static class XPathBuilder
    {
        public static string Create(string attributeValue, string siteLogFile, string tag = "*", string attribute = "@id", int index = 0, bool useRegEx = false, bool skipLog = false)
        {
            var translatedAttribute = TranslateAttribute(attribute);
            var xPath = useRegEx ? "//" + tag + "[contains(" + translatedAttribute + ",\"" + attributeValue + "\")]" : "//" + tag + "[" + translatedAttribute + "=\"" + attributeValue + "\"]";

            if (index != 0)
            {
                if (!skipLog) Logging.writeLog($"Generating an xPath BY - TAG: {tag}, ATTRIBUTE: {translatedAttribute}, ATTRIBUTE VALUE: {attributeValue}, at INDEX: {index}", siteLogFile);
                return $"({xPath})[{index}]";
            }
            else
            {
                if (!skipLog) Logging.writeLog("Generating an xPath BY - TAG: " + tag + ", ATTRIBUTE: " + translatedAttribute + ", ATTRIBUTE VALUE: " + attributeValue, siteLogFile);
                return xPath;
            }
        }

        public static string CreateChildXPath(string attributeValue, string siteLogFile, string tag = "*", string attribute = "@id", int index = 0, bool useRegEx = false, bool skipLog = false)
        {
            var xPath = Create(attributeValue, siteLogFile, tag, attribute, index, useRegEx, skipLog);
            return index != 0 ? "(." + xPath.Substring(1) : "." + xPath;
        }

        public static string CreateAttributePath(string attributeValue, string siteLogFile, string attribute = "@id", bool skipLog = false)
        {
            var translatedAttribute = TranslateAttribute(attribute);
            var xPath = "[" + translatedAttribute + "=\"" + attributeValue + "\"]";

             if (!skipLog) Logging.writeLog("Generating an attribute path BY - ATTRIBUTE: " + translatedAttribute + ", ATTRIBUTE VALUE: " +
                                            attributeValue, siteLogFile);

            return xPath;
        }

        public static string TranslateAttribute(string attribute = "@id")
        {
            var translated = attribute.ToLower();

            if (translated.Contains("text") && !translated.Contains("()"))
                translated = translated + "()";
            else if (!translated.Contains("text") && !translated.Contains("@"))
                translated = "@" + translated; 
            
            return translated;
        }

        public static string CreateTwoNodes(string xPathA, string xPathB, string siteLogFile)
        {
            var xPath = xPathA + " | " + xPathB;
            Logging.writeLog("Generating a two node xPath: " + xPath, siteLogFile);
            return xPath;
        }

        public static string CreateAttributeComparison(string attributePathA, string attributePathB, string siteLogFile)
        {
            
            var xPath = attributePathA.TrimEnd(']') + " or " + attributePathB.TrimStart('[');
            Logging.writeLog("Generating an attribute comparison xPath: " + xPath, siteLogFile);
            return xPath;
        }
    }
}
