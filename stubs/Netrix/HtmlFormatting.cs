// Stand-in for the HTML editor GuruComponents.Netrix (not available): the options of its HTML
// formatter. A designer keeps them in its .resx as text ("PreserveWhitespace=True; ...").
using System;
using System.ComponentModel;
using System.Globalization;

namespace GuruComponents.Netrix.HtmlFormatting
{
    public interface IHtmlFormatterOptions
    {
        bool PreserveWhitespace { get; set; }
        bool MakeXhtml { get; set; }
        int IndentSize { get; set; }
        int MaxLineLength { get; set; }
    }

    [Serializable]
    [TypeConverter(typeof(HtmlFormatterOptionsConverter))]
    public class HtmlFormatterOptions : IHtmlFormatterOptions
    {
        public bool PreserveWhitespace { get; set; }
        public bool MakeXhtml { get; set; }
        public int IndentSize { get; set; } = 4;
        public int MaxLineLength { get; set; } = 80;

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "PreserveWhitespace={0}; MakeXhtml={1}; IndentSize={2}; MaxLineLength={3}", PreserveWhitespace, MakeXhtml, IndentSize, MaxLineLength);
        }
    }

    /// <summary>
    /// Reads the text form of the options back; names it does not know are an error.
    /// </summary>
    public class HtmlFormatterOptionsConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null)
            {
                return base.ConvertFrom(context, culture, value);
            }
            var options = new HtmlFormatterOptions();
            foreach (string part in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = part.Split('=');
                string name = pair[0].Trim();
                string setting = pair.Length > 1 ? pair[1].Trim() : "";
                switch (name)
                {
                    case "PreserveWhitespace": options.PreserveWhitespace = bool.Parse(setting); break;
                    case "MakeXhtml": options.MakeXhtml = bool.Parse(setting); break;
                    case "IndentSize": options.IndentSize = int.Parse(setting, CultureInfo.InvariantCulture); break;
                    case "MaxLineLength": options.MaxLineLength = int.Parse(setting, CultureInfo.InvariantCulture); break;
                    default: throw new FormatException("Unknown formatter option: " + name);
                }
            }
            return options;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is HtmlFormatterOptions)
            {
                return value.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
