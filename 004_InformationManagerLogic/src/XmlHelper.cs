using System;
using System.Xml;

namespace InformationManagerLogic
{
    /// <summary>
    /// Reads single values from an XML document and appends value elements, for the project,
    /// user and page settings files.
    /// </summary>
    public class XmlHelper
    {
        /// <summary>
        /// Text of the element at xpath, or defaultValue when it is missing.
        /// </summary>
        public static string GetNode(XmlDocument doc, string xpath, string defaultValue)
        {
            XmlNode node = doc.SelectSingleNode(xpath);
            if (node == null)
            {
                return defaultValue;
            }
            return node.InnerText;
        }

        /// <summary>
        /// "True"/"False" of the element at xpath, or defaultValue when it is missing or no bool.
        /// </summary>
        public static bool GetNode(XmlDocument doc, string xpath, bool defaultValue)
        {
            bool result;
            if (bool.TryParse(GetNode(doc, xpath, ""), out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// Number in the element at xpath, or defaultValue when it is missing or no number.
        /// </summary>
        public static int GetNode(XmlDocument doc, string xpath, int defaultValue)
        {
            int result;
            if (int.TryParse(GetNode(doc, xpath, ""), out result))
            {
                return result;
            }
            return defaultValue;
        }

        public static void AddElement(XmlDocument doc, XmlElement parent, string name, string value)
        {
            XmlElement element = doc.CreateElement(name);
            element.InnerText = value ?? "";
            parent.AppendChild(element);
        }

        public static void AddElement(XmlDocument doc, XmlElement parent, string name, bool value)
        {
            AddElement(doc, parent, name, value.ToString());
        }

        public static void AddElement(XmlDocument doc, XmlElement parent, string name, int value)
        {
            AddElement(doc, parent, name, value.ToString());
        }
    }
}
