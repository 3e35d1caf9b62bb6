/*
 * Exposes one lazily created HttpRequestLogic, built the first time Instance is read.
 */
namespace ModuleInterface.Implement
{
    public class HttpRequestLogic : IServiceLogic
    {

        private static HttpRequestLogic instance;

        public static HttpRequestLogic Instance
        {
            get { return instance ?? (instance = new HttpRequestLogic()); }
        }
        

    }
}
