/*
 * Pairs an address string with a response string; both are set once in the constructor and exposed
 * through getters with no setters.
 */
namespace Teldalia.Common.Protocols
{
    public class DiscoveryHandleObject
    {
        private string _address;
        private string _response;
        
        public DiscoveryHandleObject(string address, string response)
        {
            _address = address;
            _response = response;
        }

        public string Address
        {
            get { return _address; }
        }

        public string Response
        {
            get { return _response; }
        }
    }
}
