// Stand-in for DALogic's HTML auto-completion catalogue types (DALogic.AutoFillTags): a tag with
// its attributes, an attribute with its suggested values, a suggested value.
using System.Collections.Generic;

namespace DALogic.AutoFillTags
{
    /// <summary>
    /// Where a suggested value comes from: the catalogue itself or the files of the page.
    /// </summary>
    public enum TagType
    {
        STANDALONE,
        NodeFileList
    }

    public class AutoFillHTMLTag
    {
        public AutoFillHTMLTag(string tag, List<AutoFillHTMLAttribute> attributeList)
        {
            Tag = tag;
            AttributeList = attributeList;
        }

        public string Tag { get; set; }

        public List<AutoFillHTMLAttribute> AttributeList { get; set; }
    }

    public class AutoFillHTMLAttribute
    {
        public AutoFillHTMLAttribute(string tag, List<AutoFillAttributeValue> valueList)
        {
            Tag = tag;
            ValueList = valueList;
        }

        /// <summary>
        /// Name of the attribute.
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// Suggested values; the editors replace them with the page's files for src, href and the like.
        /// </summary>
        public List<AutoFillAttributeValue> ValueList { get; set; }
    }

    public class AutoFillAttributeValue
    {
        public AutoFillAttributeValue(string value, TagType type, string description)
        {
            Value = value;
            Type = type;
            Description = description;
        }

        public string Value { get; set; }

        public TagType Type { get; set; }

        public string Description { get; set; }
    }
}
