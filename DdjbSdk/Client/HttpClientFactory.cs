/*
 * Declares a public client class that has no fields, properties or methods.
 */
namespace DdjbSdk.Client
{
    public class HttpClientFactory
    {
    }
}
