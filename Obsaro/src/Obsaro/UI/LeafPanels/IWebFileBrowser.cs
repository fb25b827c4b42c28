using Obsaro.IO;

namespace Obsaro.UI.LeafPanels
{
    /// <summary>
    /// A file browser that lists files from a web service rather than from disk: it offers
    /// Download instead of Upload.
    /// </summary>
    public interface IWebFileBrowser
    {
        void RefreshList(WebServicesHelper.FileDescriptorCache eCacheUsage);
    }
}
