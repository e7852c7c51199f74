// Stand-in for DAWPFControls.Web.DefaultPreviewGenerator of the maker's DAWPFControls library
// (not available): the plain preview, the content as it is in a page in the temp folder.
using System.IO;
using System.Text;
using CalroTro.Web;

namespace DAWPFControls.Web
{
    public class DefaultPreviewGenerator : IPreviewGenerator
    {
        public string GeneratePreview(string content)
        {
            string dir = Path.Combine(Path.GetTempPath(), "DAWPFControls");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "preview.html");
            File.WriteAllText(file, content, Encoding.UTF8);
            return file;
        }
    }
}
