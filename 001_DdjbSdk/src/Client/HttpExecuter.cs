using DdjbSdk.Request;
using DdjbSdk.Response;
using System.Runtime.Serialization.Json;

namespace DdjbSdk.Client
{
    public class HttpExecuter
    {
       
    }
}
