using System.Xml;
using Utils.Translate;
using Xunit;

namespace InformationManager.Tests
{
    public class TranslatedTextTests
    {
        [Fact]
        public void GivesTheTextOfTheLanguageAndErrorForAnUnknownOne()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<title><item lang=\"en\">Home</item><item lang=\"de\">Start</item><item lang=\"en\">Later</item></title>");
            TranslatedText text = new TranslatedText();
            text.LoadXml(doc.DocumentElement);

            Assert.Equal("Start", text.GetText("de"));
            Assert.Equal("Home", text.GetText("en"));
            Assert.Equal("error", text.GetText("fr"));
        }
    }
}
