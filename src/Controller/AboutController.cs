/*
 * Declares an empty controller class whose constructor does nothing.
 */
using v2rayN.Mode;

namespace v2rayN.Controller
{
    public class AboutController
    {
        public AboutController()
        { 

        }

    }
}
