/*
 * Declares DownloadManager, a class with no fields or methods.
 */
namespace AntiMalwareToolkit
{
    class DownloadManager
    {
    }
}
