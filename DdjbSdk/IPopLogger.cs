/*
 * Declares one method taking a failed call's name, URL, parameters and error text.
 */
using System.Collections.Generic;

namespace DdjbSdk
{
    public interface IPopLogger
    {
        string TraceApiError(string apiName, string url, IDictionary<string, string> parameters, string errorMessage);
    }
}
