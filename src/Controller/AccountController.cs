/*
 * Declares a controller class with only an empty parameterless constructor.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using v2rayN.Mode;

namespace v2rayN.Controller
{
    public class AccountController
    {
        public AccountController()
        {
        }
    }
}
