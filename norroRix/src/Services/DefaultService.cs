/*
 * SOAP client whose endpoint address comes from an application setting, read once in the
 * constructor.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using _norroRix.Properties;

namespace _norroRix.Services
{
    [WebServiceBinding(Name = "DefaultServiceSoap")]
    public class DefaultService : SoapHttpClientProtocol
    {
        public DefaultService()
        {
            this.Url = Settings.Default._norroRix_Services_DefaultService;
        }
    }
}
