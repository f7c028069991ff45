using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;

namespace Alviro.HilfeCenter.HelpServer
{
    /// <summary>
    /// Opens the operation context of a web-service call and puts the given "email:id" credential
    /// into the call's HTTP Authorization header (basic).
    /// </summary>
    internal static class OperationContextExtensions
    {
        public static IDisposable CreateOperationContextScope(this IContextChannel channel, string credentials)
        {
            var scope = new OperationContextScope(channel);
            var httpRequest = new HttpRequestMessageProperty();
            httpRequest.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials));
            OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequest;
            return scope;
        }
    }
}
