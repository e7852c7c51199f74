// Stand-in for CalroTro.Web.IPreviewGenerator of the maker's CalroTro library (not available):
// something that turns edited content into a preview page.
namespace CalroTro.Web
{
    public interface IPreviewGenerator
    {
        /// <summary>
        /// Writes a preview page for the content and returns the path of that page.
        /// </summary>
        string GeneratePreview(string content);
    }
}
